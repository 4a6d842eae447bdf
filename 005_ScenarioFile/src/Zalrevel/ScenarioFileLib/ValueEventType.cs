/*
 * Holds one value event from a scenario XML document as an object model: string, unsigned and
 * boolean attributes plus optional child elements, each set through a property that raises a
 * change notification. Most attributes pair a value field with a validity flag, so an absent
 * attribute is told apart from one holding an empty string or zero, and reading an absent one
 * throws instead of returning a default. The attribute metadata on each property, with the
 * class-level element info, gives the XML name, conversion and whitespace rule used to read and
 * write the element. Both constructors run Init for defaults, and Clone builds a deep copy by
 * copying each field and cloning each non-null child.
 */
using LiquidTechnologies.Runtime;
using System;
using System.ComponentModel;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Declares the element name and namespace used for this type, with its child elements grouped
    /// as a sequence.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ValueEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class ValueEventType : XmlCommonBase, IValueEventType
    {
        /// <summary>
        /// Id has no validity flag: it always holds a string, empty after Init, and its getter
        /// never throws.
        /// </summary>
        protected string m_Id;
        
        /// <summary>
        /// Each m_IsValidX flag below records whether its attribute is present; while it is false
        /// the matching getter throws and the paired value field holds its reset default.
        /// </summary>
        protected bool m_IsValidAlias;
        
        protected string m_Alias;
        
        protected bool m_IsValidLang;
        
        protected string m_Lang;
        
        protected bool m_IsValidDescription;
        
        protected string m_Description;
        
        protected bool m_IsValidKey;
        
        /// <summary>
        /// Unsigned, so Key, like MediaHeight and MediaWidth, holds 0 through 4294967295 and cannot
        /// store a negative number.
        /// </summary>
        protected uint m_Key;
        
        protected bool m_IsValidMediaFileName;
        
        protected string m_MediaFileName;
        
        protected bool m_IsValidMediaHeight;
        
        protected uint m_MediaHeight;
        
        protected bool m_IsValidMediaWidth;
        
        protected uint m_MediaWidth;
        
        /// <summary>
        /// Child elements use null for absence instead of a flag; each non-null child is held by
        /// reference and deep-copied by Clone.
        /// </summary>
        protected KeywordsType m_Keywords;
        
        protected RolesType m_Roles;
        
        protected InstructorPropertiesType m_InstructorProperties;
        
        protected TranslatableStringType m_LogMessage;
        
        protected bool m_IsValidFilterTag;
        
        protected string m_FilterTag;
        
        protected bool m_IsValidAllowReportWithoutValue;
        
        /// <summary>
        /// Unlike the other optional attributes, this one and ShowAsSimple start present with the
        /// value false, matching the default named in their metadata.
        /// </summary>
        protected bool m_AllowReportWithoutValue;
        
        protected bool m_IsValidShowAsSimple;
        
        protected bool m_ShowAsSimple;
        
        protected bool m_IsValidUnit;
        
        protected string m_Unit;
        
        /// <summary>
        /// Optional child element, null when absent, handled like the other children above.
        /// </summary>
        protected UnsetEventType m_UnsetEvent;
        
        /// <summary>
        /// Uses the type's own name as the element name.
        /// </summary>
        public ValueEventType()
        {
            _elementName = "ValueEventType";
            Init();
        }
        
        /// <summary>
        /// Lets the element be created under another name; Clone uses it so a copy keeps the
        /// source's element name.
        /// </summary>
        public ValueEventType(string elementName)
        {
            _elementName = elementName;
            Init();
        }
        
        /// <summary>
        /// Resets every field to the state of an empty element: strings empty, numbers zero,
        /// children null, optional flags false except the two booleans, which start present and
        /// false. Both constructors set _elementName before calling it.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_Id = "";
            this.m_Alias = "";
            this.m_IsValidAlias = false;
            this.m_Lang = "";
            this.m_IsValidLang = false;
            this.m_Description = "";
            this.m_IsValidDescription = false;
            this.m_Key = ((uint)(0));
            this.m_IsValidKey = false;
            this.m_MediaFileName = "";
            this.m_IsValidMediaFileName = false;
            this.m_MediaHeight = ((uint)(0));
            this.m_IsValidMediaHeight = false;
            this.m_MediaWidth = ((uint)(0));
            this.m_IsValidMediaWidth = false;
            this.m_Keywords = null;
            this.m_Roles = null;
            this.m_InstructorProperties = null;
            this.m_LogMessage = null;
            this.m_FilterTag = "";
            this.m_IsValidFilterTag = false;
            // The default is parsed from the same literal that the attribute metadata names, with
            // whitespace collapsed, so the field and the metadata agree on false.
            this.m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.COLLAPSE);
            this.m_IsValidAllowReportWithoutValue = true;
            this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.COLLAPSE);
            this.m_IsValidShowAsSimple = true;
            this.m_Unit = "";
            this.m_IsValidUnit = false;
            this.m_UnsetEvent = null;
        }
        
        /// <summary>
        /// Copies strings, numbers and flags directly and clones each non-null child through
        /// XmlObjectBase.Clone, so edits to a copy's children never reach the source. A null child
        /// stays null in the copy.
        /// </summary>
        public override object Clone()
        {
            // Constructing the copy runs Init first; every field is then overwritten below, so
            // none of Init's defaults remain.
            ValueEventType copy = new ValueEventType(this._elementName);
            copy.m_Id = this.m_Id;
            copy.m_Alias = this.m_Alias;
            copy.m_IsValidAlias = this.m_IsValidAlias;
            copy.m_Lang = this.m_Lang;
            copy.m_IsValidLang = this.m_IsValidLang;
            copy.m_Description = this.m_Description;
            copy.m_IsValidDescription = this.m_IsValidDescription;
            copy.m_Key = this.m_Key;
            copy.m_IsValidKey = this.m_IsValidKey;
            copy.m_MediaFileName = this.m_MediaFileName;
            copy.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            copy.m_MediaHeight = this.m_MediaHeight;
            copy.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            copy.m_MediaWidth = this.m_MediaWidth;
            copy.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
            // Cleared first so the copy holds null when the source has no Keywords child; the same
            // step repeats for each child below.
            copy.m_Keywords = null;
            if (this.m_Keywords != null) copy.m_Keywords = (KeywordsType)(((XmlObjectBase)(this.m_Keywords)).Clone());
            copy.m_Roles = null;
            if (this.m_Roles != null) copy.m_Roles = (RolesType)(((XmlObjectBase)(this.m_Roles)).Clone());
            copy.m_InstructorProperties = null;
            if (this.m_InstructorProperties != null) copy.m_InstructorProperties = (InstructorPropertiesType)(((XmlObjectBase)(this.m_InstructorProperties)).Clone());
            copy.m_LogMessage = null;
            if (this.m_LogMessage != null) copy.m_LogMessage = (TranslatableStringType)(((XmlObjectBase)(this.m_LogMessage)).Clone());
            copy.m_FilterTag = this.m_FilterTag;
            copy.m_IsValidFilterTag = this.m_IsValidFilterTag;
            copy.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
            copy.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
            copy.m_ShowAsSimple = this.m_ShowAsSimple;
            copy.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
            copy.m_Unit = this.m_Unit;
            copy.m_IsValidUnit = this.m_IsValidUnit;
            copy.m_UnsetEvent = null;
            if (this.m_UnsetEvent != null) copy.m_UnsetEvent = (UnsetEventType)(((XmlObjectBase)(this.m_UnsetEvent)).Clone());
            return copy;
        }
        
        /// <summary>
        /// Returns the same namespace URI as the Namespace property.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        // ==================================================================
        // Attribute Accessors
        // ==================================================================
        [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Id
        {
            get
            {
                return this.m_Id;
            }
            // Applies the Preserve whitespace rule named in the metadata, then raises a change
            // notification; there is no flag to set, so any string, including an empty one, is
            // stored.
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_Id = value;
                this.NotifyPropertyChanged("Id");
            }
        }
        
        /// <summary>
        /// Optional attribute pattern shared by Alias and the attributes after it: the getter
        /// throws LtInvalidStateException while the flag is false, and the setter marks the
        /// attribute present before storing the value, so even assigning an empty string makes it
        /// present.
        /// </summary>
        [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Alias
        {
            get
            {
                if ((this.m_IsValidAlias == false)) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                return this.m_Alias;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidAlias = true;
                this.m_Alias = value;
                this.NotifyPropertyChanged("Alias");
            }
        }
        
        public bool IsValidAlias
        {
            get
            {
                return this.m_IsValidAlias;
            }
            // Acts only when the flag changes, and then resets the value to empty in either
            // direction: Alias = "x", then IsValidAlias = false, then IsValidAlias = true leaves
            // Alias reading "". Setting the flag to its current value keeps the stored value. No
            // change notification is raised here.
            set
            {
                if ((value != this.m_IsValidAlias))
                {
                    this.m_Alias = "";
                    this.m_IsValidAlias = value;
                }
            }
        }
        
        /// <summary>
        /// Same present or absent pattern as Alias; the stored value keeps its whitespace.
        /// </summary>
        [AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Lang
        {
            get
            {
                if ((this.m_IsValidLang == false)) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                return this.m_Lang;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidLang = true;
                this.m_Lang = value;
                this.NotifyPropertyChanged("Lang");
            }
        }
        
        public bool IsValidLang
        {
            get
            {
                return this.m_IsValidLang;
            }
            // Like IsValidAlias, toggling the flag empties Lang, and no notification is raised.
            set
            {
                if ((value != this.m_IsValidLang))
                {
                    this.m_Lang = "";
                    this.m_IsValidLang = value;
                }
            }
        }
        
        /// <summary>
        /// Same pattern as Alias; Description is absent until set or until its flag is turned on.
        /// </summary>
        [AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Description
        {
            get
            {
                if ((this.m_IsValidDescription == false)) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                return this.m_Description;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = value;
                this.NotifyPropertyChanged("Description");
            }
        }
        
        public bool IsValidDescription
        {
            get
            {
                return this.m_IsValidDescription;
            }
            set
            {
                if ((value != this.m_IsValidDescription))
                {
                    this.m_Description = "";
                    this.m_IsValidDescription = value;
                }
            }
        }
        
        /// <summary>
        /// The metadata gives the collapse rule for parsing the attribute's text; the setter
        /// already takes a uint, so no whitespace step runs here.
        /// </summary>
        [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.IS_UNSIGNED_NUMBER, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint Key
        {
            get
            {
                if ((this.m_IsValidKey == false)) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                return this.m_Key;
            }
            set
            {
                this.m_IsValidKey = true;
                this.m_Key = value;
                this.NotifyPropertyChanged("Key");
            }
        }
        
        public bool IsValidKey
        {
            get
            {
                return this.m_IsValidKey;
            }
            // Toggling the flag resets Key to 0, so clearing then restoring presence yields 0, not
            // the earlier number.
            set
            {
                if ((value != this.m_IsValidKey))
                {
                    this.m_Key = ((uint)(0));
                    this.m_IsValidKey = value;
                }
            }
        }
        
        /// <summary>
        /// String attribute following the Alias pattern, with whitespace preserved.
        /// </summary>
        [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string MediaFileName
        {
            get
            {
                if ((this.m_IsValidMediaFileName == false)) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                return this.m_MediaFileName;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                this.NotifyPropertyChanged("MediaFileName");
            }
        }
        
        public bool IsValidMediaFileName
        {
            get
            {
                return this.m_IsValidMediaFileName;
            }
            set
            {
                if ((value != this.m_IsValidMediaFileName))
                {
                    this.m_MediaFileName = "";
                    this.m_IsValidMediaFileName = value;
                }
            }
        }
        
        /// <summary>
        /// Stored independently of MediaWidth; nothing here requires both or neither to be present.
        /// </summary>
        [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.IS_UNSIGNED_NUMBER, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MediaHeight
        {
            get
            {
                if ((this.m_IsValidMediaHeight == false)) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                return this.m_MediaHeight;
            }
            set
            {
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                this.NotifyPropertyChanged("MediaHeight");
            }
        }
        
        public bool IsValidMediaHeight
        {
            get
            {
                return this.m_IsValidMediaHeight;
            }
            set
            {
                // Toggling the flag resets MediaHeight to 0, as for Key.
                if ((value != this.m_IsValidMediaHeight))
                {
                    this.m_MediaHeight = ((uint)(0));
                    this.m_IsValidMediaHeight = value;
                }
            }
        }
        
        [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.IS_UNSIGNED_NUMBER, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MediaWidth
        {
            get
            {
                if ((this.m_IsValidMediaWidth == false)) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                return this.m_MediaWidth;
            }
            set
            {
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                this.NotifyPropertyChanged("MediaWidth");
            }
        }
        
        public bool IsValidMediaWidth
        {
            get
            {
                return this.m_IsValidMediaWidth;
            }
            set
            {
                // Toggling the flag resets MediaWidth to 0, as for Key.
                if ((value != this.m_IsValidMediaWidth))
                {
                    this.m_MediaWidth = ((uint)(0));
                    this.m_IsValidMediaWidth = value;
                }
            }
        }
        
        // ==================================================================
        // Element Accessors
        // ==================================================================
        [ElementInfoSeqClsOpt("Keywords", "", XmlObjectBase.XmlElementType.Element, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            // Returns the stored instance itself, so changes made through it alter this element
            // directly.
            get
            {
                return this.m_Keywords;
            }
            // Null removes the child. A non-null value is given the element name Keywords through
            // SetElementName and stored as the same instance, not a copy, so an object assigned
            // here and kept elsewhere is shared.
            set
            {
                if ((value == null))
                    this.m_Keywords = null;
                else
                {
                    base.SetElementName(value, "Keywords");
                    this.m_Keywords = value;
                }
                this.NotifyPropertyChanged("Keywords");
            }
        }
        
        [ElementInfoSeqClsOpt("Roles", "", XmlObjectBase.XmlElementType.Element, typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return this.m_Roles;
            }
            // Same as Keywords, naming the stored child Roles.
            set
            {
                if ((value == null))
                    this.m_Roles = null;
                else
                {
                    base.SetElementName(value, "Roles");
                    this.m_Roles = value;
                }
                this.NotifyPropertyChanged("Roles");
            }
        }
        
        [ElementInfoSeqClsOpt("InstructorProperties", "", XmlObjectBase.XmlElementType.Element, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return this.m_InstructorProperties;
            }
            // Same as Keywords, naming the stored child InstructorProperties.
            set
            {
                if ((value == null))
                    this.m_InstructorProperties = null;
                else
                {
                    base.SetElementName(value, "InstructorProperties");
                    this.m_InstructorProperties = value;
                }
                this.NotifyPropertyChanged("InstructorProperties");
            }
        }
        
        [ElementInfoSeqClsOpt("LogMessage", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get
            {
                return this.m_LogMessage;
            }
            // Same as Keywords, naming the stored child LogMessage.
            set
            {
                if ((value == null))
                    this.m_LogMessage = null;
                else
                {
                    base.SetElementName(value, "LogMessage");
                    this.m_LogMessage = value;
                }
                this.NotifyPropertyChanged("LogMessage");
            }
        }
        
        // ==================================================================
        // Attribute Accessors
        // ==================================================================
        [AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string FilterTag
        {
            get
            {
                if ((this.m_IsValidFilterTag == false)) throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
                return this.m_FilterTag;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidFilterTag = true;
                this.m_FilterTag = value;
                this.NotifyPropertyChanged("FilterTag");
            }
        }
        
        public bool IsValidFilterTag
        {
            get
            {
                return this.m_IsValidFilterTag;
            }
            set
            {
                // Toggling the flag empties FilterTag, as for Alias.
                if ((value != this.m_IsValidFilterTag))
                {
                    this.m_FilterTag = "";
                    this.m_IsValidFilterTag = value;
                }
            }
        }
        
        /// <summary>
        /// The metadata names "false" as the default, and the property starts present with that
        /// value, so reading it straight after construction returns false instead of throwing.
        /// </summary>
        [AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.BOOLEAN, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool AllowReportWithoutValue
        {
            get
            {
                if ((this.m_IsValidAllowReportWithoutValue == false)) throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                return this.m_AllowReportWithoutValue;
            }
            set
            {
                this.m_IsValidAllowReportWithoutValue = true;
                this.m_AllowReportWithoutValue = value;
                this.NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }
        
        public bool IsValidAllowReportWithoutValue
        {
            get
            {
                return this.m_IsValidAllowReportWithoutValue;
            }
            set
            {
                // Any change of the flag resets the value to false; setting the flag to false then
                // makes the getter throw even though a default exists.
                if ((value != this.m_IsValidAllowReportWithoutValue))
                {
                    this.m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    this.m_IsValidAllowReportWithoutValue = value;
                }
            }
        }
        
        /// <summary>
        /// Same as AllowReportWithoutValue: present and false after Init.
        /// </summary>
        [AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.BOOLEAN, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool ShowAsSimple
        {
            get
            {
                if ((this.m_IsValidShowAsSimple == false)) throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                return this.m_ShowAsSimple;
            }
            set
            {
                this.m_IsValidShowAsSimple = true;
                this.m_ShowAsSimple = value;
                this.NotifyPropertyChanged("ShowAsSimple");
            }
        }
        
        public bool IsValidShowAsSimple
        {
            get
            {
                return this.m_IsValidShowAsSimple;
            }
            set
            {
                // Resets the value to false whenever the flag changes, as for
                // AllowReportWithoutValue.
                if ((value != this.m_IsValidShowAsSimple))
                {
                    this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    this.m_IsValidShowAsSimple = value;
                }
            }
        }
        
        /// <summary>
        /// String attribute under the Alias pattern; Preserve keeps its whitespace.
        /// </summary>
        [AttributeInfoPrimitive("Unit", "", "IsValidUnit", Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Unit
        {
            get
            {
                if ((this.m_IsValidUnit == false)) throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                return this.m_Unit;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidUnit = true;
                this.m_Unit = value;
                this.NotifyPropertyChanged("Unit");
            }
        }
        
        public bool IsValidUnit
        {
            get
            {
                return this.m_IsValidUnit;
            }
            set
            {
                // Toggling the flag empties Unit and raises no notification.
                if ((value != this.m_IsValidUnit))
                {
                    this.m_Unit = "";
                    this.m_IsValidUnit = value;
                }
            }
        }
        
        // ==================================================================
        // Element Accessors
        // ==================================================================
        [ElementInfoSeqClsOpt("UnsetEvent", "", XmlObjectBase.XmlElementType.Element, typeof(UnsetEventType))]
        public UnsetEventType UnsetEvent
        {
            get
            {
                return this.m_UnsetEvent;
            }
            // Null removes the child; a non-null value is renamed UnsetEvent through
            // SetElementName and stored as the same instance.
            set
            {
                if ((value == null))
                    this.m_UnsetEvent = null;
                else
                {
                    base.SetElementName(value, "UnsetEvent");
                    this.m_UnsetEvent = value;
                }
                this.NotifyPropertyChanged("UnsetEvent");
            }
        }
        
        /// <summary>
        /// Same URI as TargetNamespace, exposed publicly for this instance.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Returns this instance, since the object is itself the XmlObjectBase that callers work
        /// with.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
