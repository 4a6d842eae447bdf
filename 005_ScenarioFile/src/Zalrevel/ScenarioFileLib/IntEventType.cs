using System;
using LiquidTechnologies.Runtime;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// XmlObjectInfo Attribute for clase IntEventType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "IntEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class IntEventType : XmlCommonBase, IValueEventType
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IntEventType ()
			{
            // With no name given, the element is written under the type's own name "IntEventType".
            // A parent that embeds it under another tag uses the other constructor or renames it
            // with SetElementName.
            _elementName = "IntEventType";
			Init();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">string</param>

        public IntEventType (string elementName)
           {
            // The name is stored as given, with no null or empty check. Clone relies on this
            // constructor to keep a copy under the same tag as its source.
            _elementName = elementName;
			Init();
        }
		
        /// <summary>
        /// Field and sub object inialization
        /// </summary>
		protected override void Init()
		{
         	Registration.iRegistrationIndicator = 0;
			// Id has no valid flag. It starts as an empty string, counts as always present and its
			// getter never throws.
			m_Id = "";
			m_Alias = "";
			// Optional attributes without a schema default start absent: the value is blank and
			// the flag is false. Their getters throw until a value is assigned.
			m_IsValidAlias = false;
			m_Lang = "";
			m_IsValidLang = false;
			m_Description = "";
			m_IsValidDescription = false;
			m_Key = (UInt32)0;
			m_IsValidKey = false;
			m_MediaFileName = "";
			m_IsValidMediaFileName = false;
			m_MediaHeight = (UInt32)0;
			m_IsValidMediaHeight = false;
			m_MediaWidth = (UInt32)0;
			m_IsValidMediaWidth = false;
			// Child elements start null, which means they are left out of the XML.
			m_Keywords = null;
			m_Roles = null;
			m_InstructorProperties = null;
			m_LogMessage = null;
			m_FilterTag = "";
			m_IsValidFilterTag = false;
			// Attributes with a schema default start present. The value is parsed from the same
			// literal that the attribute metadata carries ("false"), which keeps the two in step;
			// the result is false.
			m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidAllowReportWithoutValue = true;
			m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidShowAsSimple = true;
			m_Unit = "";
			m_IsValidUnit = false;
			m_UnsetEvent = null;
			m_PreselectedValue = (Int32)0;
			m_IsValidPreselectedValue = false;
			// MaxValue and MinValue have no flags and both start at 0, so a fresh object describes
			// the range 0..0 until they are set.
			m_MaxValue = (Int32)0;
			m_MinValue = (Int32)0;
			// StepSize starts present at 1, parsed from the metadata default "1".
			m_StepSize = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidStepSize = true;
			m_Explanation = null;
		}
		
        /// <summary>
        /// Deep clone method
        /// </summary>
        public override object Clone()
        {
            // The copy keeps this object's element name rather than the type name. Init runs in
            // the constructor and is then overwritten field by field, flags included, so an
            // attribute absent in the source stays absent in the copy.
            IntEventType clone = new IntEventType(_elementName);
        
            // Strings are immutable, so copying the reference gives the copy a value that cannot
            // change under it.
            clone.m_Id = m_Id;
            clone.m_Alias = m_Alias;
            clone.m_IsValidAlias = m_IsValidAlias;
            clone.m_Lang = m_Lang;
            clone.m_IsValidLang = m_IsValidLang;
            clone.m_Description = m_Description;
            clone.m_IsValidDescription = m_IsValidDescription;
            clone.m_Key = m_Key;
            clone.m_IsValidKey = m_IsValidKey;
            clone.m_MediaFileName = m_MediaFileName;
            clone.m_IsValidMediaFileName = m_IsValidMediaFileName;
            clone.m_MediaHeight = m_MediaHeight;
            clone.m_IsValidMediaHeight = m_IsValidMediaHeight;
            clone.m_MediaWidth = m_MediaWidth;
            clone.m_IsValidMediaWidth = m_IsValidMediaWidth;
            // Each child element gets its own instance through its Clone, so editing the copy's
            // children leaves the original alone. A null child stays null.
            clone.m_Keywords = null;
            if (m_Keywords != null)
                clone.m_Keywords = (KeywordsType)m_Keywords.Clone();
            clone.m_Roles = null;
            if (m_Roles != null)
                clone.m_Roles = (RolesType)m_Roles.Clone();
            clone.m_InstructorProperties = null;
            if (m_InstructorProperties != null)
                clone.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
            clone.m_LogMessage = null;
            if (m_LogMessage != null)
                clone.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
            clone.m_FilterTag = m_FilterTag;
            clone.m_IsValidFilterTag = m_IsValidFilterTag;
            clone.m_AllowReportWithoutValue = m_AllowReportWithoutValue;
            clone.m_IsValidAllowReportWithoutValue = m_IsValidAllowReportWithoutValue;
            clone.m_ShowAsSimple = m_ShowAsSimple;
            clone.m_IsValidShowAsSimple = m_IsValidShowAsSimple;
            clone.m_Unit = m_Unit;
            clone.m_IsValidUnit = m_IsValidUnit;
            clone.m_UnsetEvent = null;
            if (m_UnsetEvent != null)
                clone.m_UnsetEvent = (UnsetEventType)m_UnsetEvent.Clone();
            clone.m_PreselectedValue = m_PreselectedValue;
            clone.m_IsValidPreselectedValue = m_IsValidPreselectedValue;
            // MaxValue and MinValue have no flags, so only the values are copied.
            clone.m_MaxValue = m_MaxValue;
            clone.m_MinValue = m_MinValue;
            clone.m_StepSize = m_StepSize;
            clone.m_IsValidStepSize = m_IsValidStepSize;
            clone.m_Explanation = null;
            if (m_Explanation != null)
                clone.m_Explanation = (TranslatableStringType)m_Explanation.Clone();
            return clone;
        }
        /// <summary>
        /// Target namespace URL
        /// </summary>
        protected override string TargetNamespace { get{return "http://www.zalrevel.com/Scenario";}}
        #region Id
        /// <summary>
		/// Precondition: in UI language for the current scenario.This is a mandatory field Eg "Pulse"
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Id
        {
            get 
            {
                return m_Id;
            }

            set
            {
				// Whitespace is kept as given, matching the Preserve rule in the attribute
				// metadata.
				value = WhitespaceUtils.Preserve(value);
            	m_Id = value;
            	// Raised after the field is updated so that handlers read the new value.
            	base.NotifyPropertyChanged("Id");
            }
        }

        #endregion
        #region Alias
        /// <summary>
		/// An Alias for the ID. Eg PHPTH.
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Alias
        {
            get 
            {
				// Reading an absent attribute throws rather than returning the blank placeholder,
				// so check IsValidAlias first.
				if (!m_IsValidAlias)
				{
					throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				}
                return m_Alias;
            }

            set
            {
				value = WhitespaceUtils.Preserve(value);
				// Any assignment, even an empty string, marks the attribute present.
				m_IsValidAlias = true;
            	m_Alias = value;
            	base.NotifyPropertyChanged("Alias");
            }
        }

        /// <summary>
        /// Is a value for the property Alias set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "Alias" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidAlias 
        {
			get{return m_IsValidAlias;}
			set
			{
				// Only a change of state does anything, and the value is cleared to "" either way.
				// Setting true on an absent Alias makes it present with "", and setting false
				// drops the old text. Repeating the current state keeps the value. No change
				// notification is raised here.
				if (value!=m_IsValidAlias)
				{
					m_Alias = "";
				    m_IsValidAlias = value;
				}
			 }
		}
	
        #endregion
        #region Lang
        /// <summary>
		/// Gets or sets the language of the Alias. Be sure that the lang attribute is always set when the Alias is set as it is used for language fallback quering. Eg "en"
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Lang
        {
            get 
            {
				// Lang is checked separately from Alias, so Alias can be present while this still
				// throws.
				if (!m_IsValidLang)
				{
					throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				}
                return m_Lang;
            }

            set
            {
				value = WhitespaceUtils.Preserve(value);
				// Lang is a separate attribute and is not set together with Alias, so each needs
				// its own assignment.
				m_IsValidLang = true;
            	m_Lang = value;
            	base.NotifyPropertyChanged("Lang");
            }
        }

        /// <summary>
        /// Is a value for the property Lang set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "Lang" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidLang 
        {
			get{return m_IsValidLang;}
			set
			{
				// Toggling clears Lang to "", so re-enabling gives a present but empty language.
				if (value!=m_IsValidLang)
				{
					m_Lang = "";
				    m_IsValidLang = value;
				}
			 }
		}
	
        #endregion
        #region Description
        /// <summary>
		/// The Description of the Alias. Eg "Pulse has been reached or removed"
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Description
        {
            get 
            {
				// Throws until Description is assigned or its flag is set to true.
				if (!m_IsValidDescription)
				{
					throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				}
                return m_Description;
            }

            set
            {
				value = WhitespaceUtils.Preserve(value);
				m_IsValidDescription = true;
            	m_Description = value;
            	base.NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Is a value for the property Description set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "Description" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidDescription 
        {
			get{return m_IsValidDescription;}
			set
			{
				// Toggling clears the text, so an existing Description is lost by any change of
				// the flag.
				if (value!=m_IsValidDescription)
				{
					m_Description = "";
				    m_IsValidDescription = value;
				}
			 }
		}
	
        #endregion
        #region Key
        /// <summary>
		/// Precondition: in English the shorthand way (key) for the current scenario.This is a mandatory field Eg "Pulse".
        /// Note: Unsigned long values must be in the range 0 to 4,294,967,295
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 Key
        {
            get 
            {
				// Key is an optional attribute here despite the summary, so a Key that was never
				// assigned throws on read.
				if (!m_IsValidKey)
				{
					throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
				}
                return m_Key;
            }

            set
            {
				// A numeric value needs no whitespace step. The flag is set before the value is
				// stored.
				m_IsValidKey = true;
            	m_Key = value;
            	base.NotifyPropertyChanged("Key");
            }
        }

        /// <summary>
        /// Is a value for the property Key set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "Key" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidKey 
        {
			get{return m_IsValidKey;}
			set
			{
				if (value!=m_IsValidKey)
				{
					// Clearing or restoring Key resets it to 0, so re-enabling gives a present Key
					// of 0.
					m_Key = 0;
				    m_IsValidKey = value;
				}
			 }
		}
	
        #endregion
        #region MediaFileName
        /// <summary>
		/// Precondition: the file in the folder
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string MediaFileName
        {
            get 
            {
				if (!m_IsValidMediaFileName)
				{
					throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
				}
                return m_MediaFileName;
            }

            set
            {
				// Preserve keeps leading and trailing spaces as part of the file name.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
            	m_MediaFileName = value;
            	base.NotifyPropertyChanged("MediaFileName");
            }
        }

        /// <summary>
        /// Is a value for the property MediaFileName set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "MediaFileName" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidMediaFileName 
        {
			get{return m_IsValidMediaFileName;}
			set
			{
				// Toggling clears the file name to "".
				if (value!=m_IsValidMediaFileName)
				{
					m_MediaFileName = "";
				    m_IsValidMediaFileName = value;
				}
			 }
		}
	
        #endregion
        #region MediaHeight
        /// <summary>
		/// Precondition: this value decides how much space is offered in the Event List
        /// Note: Unsigned long values must be in the range 0 to 4,294,967,295
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 MediaHeight
        {
            get 
            {
				// Height and width have separate flags, so one can be present without the other.
				if (!m_IsValidMediaHeight)
				{
					throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
				}
                return m_MediaHeight;
            }

            set
            {
				// Any UInt32 is stored, 0 included.
				m_IsValidMediaHeight = true;
            	m_MediaHeight = value;
            	base.NotifyPropertyChanged("MediaHeight");
            }
        }

        /// <summary>
        /// Is a value for the property MediaHeight set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "MediaHeight" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidMediaHeight 
        {
			get{return m_IsValidMediaHeight;}
			set
			{
				if (value!=m_IsValidMediaHeight)
				{
					// Toggling resets the height to 0, so re-enabling gives a present height of 0.
					m_MediaHeight = 0;
				    m_IsValidMediaHeight = value;
				}
			 }
		}
	
        #endregion
        #region MediaWidth
        /// <summary>
		/// Precondition: this value decides how much space is offered in the Event List
        /// Note: Unsigned long values must be in the range 0 to 4,294,967,295
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 MediaWidth
        {
            get 
            {
				if (!m_IsValidMediaWidth)
				{
					throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
				}
                return m_MediaWidth;
            }

            set
            {
				m_IsValidMediaWidth = true;
            	m_MediaWidth = value;
            	base.NotifyPropertyChanged("MediaWidth");
            }
        }

        /// <summary>
        /// Is a value for the property MediaWidth set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "MediaWidth" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidMediaWidth 
        {
			get{return m_IsValidMediaWidth;}
			set
			{
				if (value!=m_IsValidMediaWidth)
				{
					// Toggling resets the width to 0, so re-enabling gives a present width of 0.
					m_MediaWidth = 0;
				    m_IsValidMediaWidth = value;
				}
			 }
		}
	
        #endregion
        #region Keywords
        /// <summary>
        /// Optional element; null removes it
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Keywords", "", XmlObjectBase.XmlElementType.None, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get 
            { 
                return m_Keywords; 
            }
            set 
            { 
				// Assigning null removes the child, so it is left out of the XML.
				if (value == null)
				m_Keywords = null;
				else{
				   // The child is renamed to "Keywords" so that it is written under this tag
				   // whatever name it was built with. The instance itself is stored, not copied,
				   // so later changes by the caller show up here.
				   SetElementName(value,"Keywords");
				   m_Keywords = value;
				}	
            	// Raised on both branches, removal included.
            	base.NotifyPropertyChanged("Keywords");
            }
        }
        #endregion
        #region Roles
        /// <summary>
        /// Optional element; null removes it
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Roles", "", XmlObjectBase.XmlElementType.None, typeof(RolesType))]
        public RolesType Roles
        {
            get 
            { 
                return m_Roles; 
            }
            set 
            { 
				if (value == null)
				m_Roles = null;
				else{
				   // Renamed to "Roles" before it is stored. The caller's instance is shared, not
				   // copied.
				   SetElementName(value,"Roles");
				   m_Roles = value;
				}	
            	base.NotifyPropertyChanged("Roles");
            }
        }
        #endregion
        #region InstructorProperties
        /// <summary>
        /// Optional element; null removes it
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("InstructorProperties", "", XmlObjectBase.XmlElementType.None, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get 
            { 
                return m_InstructorProperties; 
            }
            set 
            { 
				if (value == null)
				m_InstructorProperties = null;
				else{
				   // Renamed to "InstructorProperties" before it is stored. The caller's instance
				   // is shared, not copied.
				   SetElementName(value,"InstructorProperties");
				   m_InstructorProperties = value;
				}	
            	base.NotifyPropertyChanged("InstructorProperties");
            }
        }
        #endregion
        #region LogMessage
        /// <summary>
        /// Optional element; null removes it
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("LogMessage", "", XmlObjectBase.XmlElementType.None, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get 
            { 
                return m_LogMessage; 
            }
            set 
            { 
				if (value == null)
				m_LogMessage = null;
				else{
				   // LogMessage and Explanation share TranslatableStringType, and the element name
				   // set here is what tells them apart in the XML.
				   SetElementName(value,"LogMessage");
				   m_LogMessage = value;
				}	
            	base.NotifyPropertyChanged("LogMessage");
            }
        }
        #endregion
        #region FilterTag
        /// <summary>
		/// Precondition: String used to allow for filtering of a number of events
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string FilterTag
        {
            get 
            {
				if (!m_IsValidFilterTag)
				{
					throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
				}
                return m_FilterTag;
            }

            set
            {
				// Preserve keeps the tag text exactly as given, spaces included.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidFilterTag = true;
            	m_FilterTag = value;
            	base.NotifyPropertyChanged("FilterTag");
            }
        }

        /// <summary>
        /// Is a value for the property FilterTag set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "FilterTag" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidFilterTag 
        {
			get{return m_IsValidFilterTag;}
			set
			{
				if (value!=m_IsValidFilterTag)
				{
					// Toggling clears the tag to "".
					m_FilterTag = "";
				    m_IsValidFilterTag = value;
				}
			 }
		}
	
        #endregion
        #region AllowReportWithoutValue
        /// <summary>
		/// Precondition: if true it allows this event to be shown in a reporting or similar event selected view even without a value
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.xsd_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool AllowReportWithoutValue
        {
            get 
            {
				// This attribute starts present with false, so the getter only throws after
				// IsValidAllowReportWithoutValue has been set to false.
				if (!m_IsValidAllowReportWithoutValue)
				{
					throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
				}
                return m_AllowReportWithoutValue;
            }

            set
            {
				m_IsValidAllowReportWithoutValue = true;
            	m_AllowReportWithoutValue = value;
            	base.NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }

        /// <summary>
        /// Is a value for the property AllowReportWithoutValue set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "AllowReportWithoutValue" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidAllowReportWithoutValue 
        {
			get{return m_IsValidAllowReportWithoutValue;}
			set
			{
				if (value!=m_IsValidAllowReportWithoutValue)
				{
					// Toggling resets to the schema default false rather than to a blank, so
					// re-enabling gives false.
					m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
				    m_IsValidAllowReportWithoutValue = value;
				}
			 }
		}
	
        #endregion
        #region ShowAsSimple
        /// <summary>
		/// Precondition: if true it allows this event to be shown as 'simple' in the event list (usually as a checkbox in UI)
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.xsd_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool ShowAsSimple
        {
            get 
            {
				// Starts present with false, as AllowReportWithoutValue does.
				if (!m_IsValidShowAsSimple)
				{
					throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
				}
                return m_ShowAsSimple;
            }

            set
            {
				m_IsValidShowAsSimple = true;
            	m_ShowAsSimple = value;
            	base.NotifyPropertyChanged("ShowAsSimple");
            }
        }

        /// <summary>
        /// Is a value for the property ShowAsSimple set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "ShowAsSimple" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidShowAsSimple 
        {
			get{return m_IsValidShowAsSimple;}
			set
			{
				if (value!=m_IsValidShowAsSimple)
				{
					// Toggling resets to the schema default false.
					m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
				    m_IsValidShowAsSimple = value;
				}
			 }
		}
	
        #endregion
        #region Unit
        /// <summary>
		/// Precondition: the unit used for this value like "l/min". Must be in the language used for the scenario.
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Unit", "", "IsValidUnit", Conversions.ConversionType.xsd_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Unit
        {
            get 
            {
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
				}
                return m_Unit;
            }

            set
            {
				// Preserve keeps the unit text as given, for example "l/min" with no trimming.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidUnit = true;
            	m_Unit = value;
            	base.NotifyPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// Is a value for the property Unit set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "Unit" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidUnit 
        {
			get{return m_IsValidUnit;}
			set
			{
				if (value!=m_IsValidUnit)
				{
					// Toggling clears the unit to "".
					m_Unit = "";
				    m_IsValidUnit = value;
				}
			 }
		}
	
        #endregion
        #region UnsetEvent
        /// <summary>
        /// Optional element; null removes it
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("UnsetEvent", "", XmlObjectBase.XmlElementType.None, typeof(UnsetEventType))]
        public UnsetEventType UnsetEvent
        {
            get 
            { 
                return m_UnsetEvent; 
            }
            set 
            { 
				if (value == null)
				m_UnsetEvent = null;
				else{
				   // Renamed to "UnsetEvent" before it is stored. The caller's instance is shared,
				   // not copied.
				   SetElementName(value,"UnsetEvent");
				   m_UnsetEvent = value;
				}	
            	base.NotifyPropertyChanged("UnsetEvent");
            }
        }
        #endregion
        #region PreselectedValue
        /// <summary>
		/// Precondition: in the range from MinValue to MaxValue
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("PreselectedValue", "", "IsValidPreselectedValue", Conversions.ConversionType.xsd_int, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public Int32 PreselectedValue
        {
            get 
            {
				if (!m_IsValidPreselectedValue)
				{
					throw new LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");
				}
                return m_PreselectedValue;
            }

            set
            {
				// The MinValue..MaxValue range named in the summary is not checked here, so any
				// Int32 is stored.
				m_IsValidPreselectedValue = true;
            	m_PreselectedValue = value;
            	base.NotifyPropertyChanged("PreselectedValue");
            }
        }

        /// <summary>
        /// Is a value for the property PreselectedValue set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "PreselectedValue" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidPreselectedValue 
        {
			get{return m_IsValidPreselectedValue;}
			set
			{
				if (value!=m_IsValidPreselectedValue)
				{
					// Toggling resets the value to 0, which lies outside the range whenever
					// MinValue is above 0.
					m_PreselectedValue = 0;
				    m_IsValidPreselectedValue = value;
				}
			 }
		}
	
        #endregion
        #region MaxValue
        /// <summary>
		/// Precondition: in the range from 0 to MaxMaxValue, but bigger than MinValue
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("MaxValue", "", Conversions.ConversionType.xsd_int, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public Int32 MaxValue
        {
            get 
            {
                // There is no flag: the getter never throws and returns 0 until the value is set.
                return m_MaxValue;
            }

            set
            {
            	// The value is not compared with MinValue. MaxValue 5 with MinValue 10 is stored
            	// as it is.
            	m_MaxValue = value;
            	base.NotifyPropertyChanged("MaxValue");
            }
        }
        #endregion
        #region MinValue
        /// <summary>
		/// Precondition: in the range from 0 to MaxMaxValue, but less than MaxValue
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("MinValue", "", Conversions.ConversionType.xsd_int, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public Int32 MinValue
        {
            get 
            {
                return m_MinValue;
            }

            set
            {
            	// The value is not compared with MaxValue or PreselectedValue.
            	m_MinValue = value;
            	base.NotifyPropertyChanged("MinValue");
            }
        }
        #endregion
        #region StepSize
        /// <summary>
		/// Precondition: smaller or equal to 10 and Value%StepSize=0
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("StepSize", "", "IsValidStepSize", Conversions.ConversionType.xsd_int, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "1")]
        public Int32 StepSize
        {
            get 
            {
				// Starts present at 1, so the getter only throws after IsValidStepSize has been
				// set to false.
				if (!m_IsValidStepSize)
				{
					throw new LtInvalidStateException("The Property StepSize is not valid. Set StepSizeValid = true");
				}
                return m_StepSize;
            }

            set
            {
				m_IsValidStepSize = true;
            	// The rule in the summary is not checked here. As a worked case, MinValue 0,
            	// MaxValue 10 and StepSize 2 allow 0, 2, 4, 6, 8 and 10. A StepSize of 0 would
            	// make Value % StepSize divide by zero.
            	m_StepSize = value;
            	base.NotifyPropertyChanged("StepSize");
            }
        }

        /// <summary>
        /// Is a value for the property StepSize set and valid.
        /// Set to true to set a value, set to false to invalidate the vaue
        /// <para>
        /// Properties "StepSize" has a valid flag based on the XML schema declaration. If set to false then the element or attrubte is considered NOT to be in the XML.
        /// If set to true the elemet or attribute is considered to have a defined and valid value. If a property is set then this flag is set to true.
        /// This means if an element or attribute has a default value specified in the XML is will always be "present" even if it has not been explicitly set by the programmer
        /// </para>
        /// </summary>
        public bool IsValidStepSize 
        {
			get{return m_IsValidStepSize;}
			set
			{
				if (value!=m_IsValidStepSize)
				{
					// Toggling resets the step to the schema default 1, so re-enabling gives 1.
					m_StepSize = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
				    m_IsValidStepSize = value;
				}
			 }
		}
	
        #endregion
        #region Explanation
        /// <summary>
        /// Optional element; null removes it
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Explanation", "", XmlObjectBase.XmlElementType.None, typeof(TranslatableStringType))]
        public TranslatableStringType Explanation
        {
            get 
            { 
                return m_Explanation; 
            }
            set 
            { 
				if (value == null)
				m_Explanation = null;
				else{
				   // Renamed to "Explanation" so that it is written apart from LogMessage, which
				   // has the same type.
				   SetElementName(value,"Explanation");
				   m_Explanation = value;
				}	
            	base.NotifyPropertyChanged("Explanation");
            }
        }
        #endregion

        #region Member Fields
		/// <summary>
		///Id
		/// </summary>		
		protected string m_Id;
		/// <summary>
		///Alias
		/// </summary>		
		protected bool m_IsValidAlias;
		/// <summary>
		///Alias
		/// </summary>		
		 protected string m_Alias;
		/// <summary>
		///Lang
		/// </summary>		
		protected bool m_IsValidLang;
		/// <summary>
		///Lang
		/// </summary>		
		 protected string m_Lang;
		/// <summary>
		///Description
		/// </summary>		
		protected bool m_IsValidDescription;
		/// <summary>
		///Description
		/// </summary>		
		 protected string m_Description;
		/// <summary>
		///Key
		/// </summary>		
		protected bool m_IsValidKey;
		/// <summary>
		///Key
		/// </summary>		
		 protected uint m_Key;
		/// <summary>
		///MediaFileName
		/// </summary>		
		protected bool m_IsValidMediaFileName;
		/// <summary>
		///MediaFileName
		/// </summary>		
		 protected string m_MediaFileName;
		/// <summary>
		///MediaHeight
		/// </summary>		
		protected bool m_IsValidMediaHeight;
		/// <summary>
		///MediaHeight
		/// </summary>		
		 protected uint m_MediaHeight;
		/// <summary>
		///MediaWidth
		/// </summary>		
		protected bool m_IsValidMediaWidth;
		/// <summary>
		///MediaWidth
		/// </summary>		
		 protected uint m_MediaWidth;
		/// <summary>
		///Keywords
		/// </summary>		
		 protected KeywordsType m_Keywords;
		/// <summary>
		///Roles
		/// </summary>		
		 protected RolesType m_Roles;
		/// <summary>
		///InstructorProperties
		/// </summary>		
		 protected InstructorPropertiesType m_InstructorProperties;
		/// <summary>
		///LogMessage
		/// </summary>		
		 protected TranslatableStringType m_LogMessage;
		/// <summary>
		///FilterTag
		/// </summary>		
		protected bool m_IsValidFilterTag;
		/// <summary>
		///FilterTag
		/// </summary>		
		 protected string m_FilterTag;
		/// <summary>
		///AllowReportWithoutValue
		/// </summary>		
		protected bool m_IsValidAllowReportWithoutValue;
		/// <summary>
		///AllowReportWithoutValue
		/// </summary>		
		protected bool m_AllowReportWithoutValue;
		/// <summary>
		///ShowAsSimple
		/// </summary>		
		protected bool m_IsValidShowAsSimple;
		/// <summary>
		///ShowAsSimple
		/// </summary>		
		protected bool m_ShowAsSimple;
		/// <summary>
		///Unit
		/// </summary>		
		protected bool m_IsValidUnit;
		/// <summary>
		///Unit
		/// </summary>		
		 protected string m_Unit;
		/// <summary>
		///UnsetEvent
		/// </summary>		
		 protected UnsetEventType m_UnsetEvent;
		/// <summary>
		///PreselectedValue
		/// </summary>		
		protected bool m_IsValidPreselectedValue;
		/// <summary>
		///PreselectedValue
		/// </summary>		
		 protected int m_PreselectedValue;
		/// <summary>
		///MaxValue
		/// </summary>		
		 protected int m_MaxValue;
		/// <summary>
		///MinValue
		/// </summary>		
		 protected int m_MinValue;
		/// <summary>
		///StepSize
		/// </summary>		
		protected bool m_IsValidStepSize;
		/// <summary>
		///StepSize
		/// </summary>		
		protected int m_StepSize;
		/// <summary>
		///Explanation
		/// </summary>		
		 protected TranslatableStringType m_Explanation;
        #endregion
		
        #region XmlNamespace implementation
        /// <summary>
        /// Unique namespace name "http://www.zalrevel.com/Scenario"
        /// </summary>
        public override string Namespace
        {
            get
            {
                // Must match TargetNamespace and the namespace in the XmlObjectInfo attribute.
                return "http://www.zalrevel.com/Scenario";
            }
        }
		
		/// <summary>
        /// Returns the XmlObjectBase instance for this XmlCommonBase derived object.
        /// </summary>      
        public override XmlObjectBase GetBase()
        {
            // The object is its own XmlObjectBase, so it returns itself rather than a wrapper.
            return this;
        }
        #endregion
    }
}
