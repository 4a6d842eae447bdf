/*
 * Holds one scenario event definition: a mandatory Id, seven optional attributes of text or
 * unsigned-integer type and four optional child elements. Each optional attribute is a pair of
 * fields, a value and a validity flag. The flag decides whether the getter returns the value or
 * throws, and changing the flag resets the value. Child elements are held by reference, relabelled
 * with their element name when assigned and copied through their own Clone. Init resets every
 * member to absent or empty.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;

    // Class  'EventType' 
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlSequenceGroup, XmlObjectBase.XmlElementType.XmlElementLiteral, "EventType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class EventType : XmlCommonBase,IEventType, IViewItemType
    {
        #region Private Members

        // Id
        protected string m_Id;

        // IsValid 
        protected bool m_IsValidAlias;

        // Alias
        protected string m_Alias;

        // IsValid 
        protected bool m_IsValidLang;

        // Lang
        protected string m_Lang;

        // IsValid 
        protected bool m_IsValidDescription;

        // Description
        protected string m_Description;

        // IsValid 
        protected bool m_IsValidKey;

        // Key
        protected UInt32 m_Key;

        // IsValid 
        protected bool m_IsValidMediaFileName;

        // MediaFileName
        protected string m_MediaFileName;

        // IsValid 
        protected bool m_IsValidMediaHeight;

        // MediaHeight
        protected UInt32 m_MediaHeight;

        // IsValid 
        protected bool m_IsValidMediaWidth;

        // MediaWidth
        protected UInt32 m_MediaWidth;

        // Keywords
        protected KeywordsType m_Keywords;

        // Roles
        protected RolesType m_Roles;

        // InstructorProperties
        protected InstructorPropertiesType m_InstructorProperties;

        // LogMessage
        protected TranslatableStringType m_LogMessage;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        public EventType()
        {
            // Both constructors set the element name first and then call Init, so a new object has
            // every optional member absent.
            _elementName = "EventType";
            Init();
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">The element name to use</param>
        public EventType(string elementName)
        {
            // Clone calls this overload so the copy carries the source's element name.
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Init the member variables.
        /// Called by the constructor, and also by the Clean method.
        /// </summary>
        protected override void Init()
        {
            // Init sets the Registration indicator back to NotRegistered, clears Id to an empty
            // string, sets each optional attribute to an empty or zero value with its flag false,
            // and sets all four child elements to null.
            Registration.iRegistrationIndicator = (int)(Registration.REGISTRATION_STATUS.NotRegistered);
            
            // Id
            m_Id = "";

            // Alias
            m_Alias = "";

			// IsValid 
			m_IsValidAlias = false;
            
            // Lang
            m_Lang = "";

			// IsValid 
			m_IsValidLang = false;
            
            // Description
            m_Description = "";

			// IsValid 
			m_IsValidDescription = false;
            
            // Key
            m_Key = (UInt32)0;

			// IsValid 
			m_IsValidKey = false;
            
            // MediaFileName
            m_MediaFileName = "";

			// IsValid 
			m_IsValidMediaFileName = false;
            
            // MediaHeight
            m_MediaHeight = (UInt32)0;

			// IsValid 
			m_IsValidMediaHeight = false;
            
            // MediaWidth
            m_MediaWidth = (UInt32)0;

			// IsValid 
			m_IsValidMediaWidth = false;
            
            // Keywords
            m_Keywords = null;
            
            // Roles
            m_Roles = null;
            
            // InstructorProperties
            m_InstructorProperties = null;
            
            // LogMessage
            m_LogMessage = null;
        }
        #endregion
        
        #region Implementation of ICloneable
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>The cloned item</returns>
        public override object Clone()
        {
            // Create a representation in memory
            EventType CloneStruct = new EventType(_elementName);
            
            // Id
            CloneStruct.m_Id = m_Id;

            // Alias
            CloneStruct.m_Alias = m_Alias;

			// IsValid 
			CloneStruct.m_IsValidAlias = m_IsValidAlias;
            
            // Lang
            CloneStruct.m_Lang = m_Lang;

			// IsValid 
			CloneStruct.m_IsValidLang = m_IsValidLang;
            
            // Description
            CloneStruct.m_Description = m_Description;

			// IsValid 
			CloneStruct.m_IsValidDescription = m_IsValidDescription;
            
            // Key
            CloneStruct.m_Key = m_Key;

			// IsValid 
			CloneStruct.m_IsValidKey = m_IsValidKey;
            
            // MediaFileName
            CloneStruct.m_MediaFileName = m_MediaFileName;

			// IsValid 
			CloneStruct.m_IsValidMediaFileName = m_IsValidMediaFileName;
            
            // MediaHeight
            CloneStruct.m_MediaHeight = m_MediaHeight;

			// IsValid 
			CloneStruct.m_IsValidMediaHeight = m_IsValidMediaHeight;
            
            // MediaWidth
            CloneStruct.m_MediaWidth = m_MediaWidth;

			// IsValid 
			CloneStruct.m_IsValidMediaWidth = m_IsValidMediaWidth;
            
            // Keywords
			CloneStruct.m_Keywords = null;
			// Each child element is copied through its own Clone and cast back to its concrete
			// type. A null child is left null, so an absent element stays absent in the copy.
			if (m_Keywords != null)
            {
                CloneStruct.m_Keywords = (KeywordsType)m_Keywords.Clone();
            } // if
            
            // Roles
			CloneStruct.m_Roles = null;
			// Roles follow the same rule as Keywords: the copy receives whatever RolesType.Clone
			// returns, not the source's field reference.
			if (m_Roles != null)
            {
                CloneStruct.m_Roles = (RolesType)m_Roles.Clone();
            } // if
            
            // InstructorProperties
			CloneStruct.m_InstructorProperties = null;
			// InstructorProperties is copied the same way; the cast will fail if its Clone returns
			// an object of another type.
			if (m_InstructorProperties != null)
            {
                CloneStruct.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
            } // if
            
            // LogMessage
			CloneStruct.m_LogMessage = null;
			// LogMessage is the last child copied. Each child is handled independently, so any mix
			// of present and absent children is reproduced.
			if (m_LogMessage != null)
            {
                CloneStruct.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
            } // if

            // The copy is returned as object, so callers cast it to EventType.
            return CloneStruct;
        }
        #endregion

        #region XmlInformation
        /// <summary>
        /// The target namespace of element.
        /// </summary>
        protected override string TargetNamespace
        {
            get 
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }        
        #endregion
        
        #region Properties

        // Id
        [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Id
        {
            get
            {
                return m_Id;
            }
            set	
            { 
                // Id has no validity flag: it is mandatory, always holds a string and is empty
                // after Init. Its annotation is also the only one in this class declared without a
                // flag property name and with the Scenario namespace instead of an empty namespace
                // argument.
                value = WhitespaceUtils.Preserve(value);
                m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }

        // Alias
        [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Alias
        {
            get
            {
                // Like every optional attribute here, Alias throws LtInvalidStateException while
                // its flag is false, which is the state right after Init. Test IsValidAlias before
                // reading.
                if(m_IsValidAlias == false)
                {
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                } // if
            
                return m_Alias;
            }
            set	
            { 
                // Setting any value, even an empty string, marks Alias present. Whitespace is
                // passed through WhitespaceUtils.Preserve before the value is stored.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidAlias = true;
                m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property Alias is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidAlias
        {
            get 
            {
                return m_IsValidAlias;
            }
            set 
            {
                // Only a change of the flag resets the value. After Alias = "North", setting
                // IsValidAlias to false clears the value to "" and makes the getter throw. Setting
                // it back to true then exposes "" rather than "North". Assigning the flag its
                // current value does nothing, and no change notification is raised.
                if(value != m_IsValidAlias)
                {                
                    m_Alias = "";                    
                    
					// IsValid 
					m_IsValidAlias = value;
                } // if
            }
        }

        // Lang
        [AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Lang
        {
            get
            {
                // Lang is absent after Init, so a read before any assignment throws.
                if(m_IsValidLang == false)
                {
                    throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                } // if
            
                return m_Lang;
            }
            set	
            { 
                // Assigning Lang both stores the preserved text and switches its flag on.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLang = true;
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property Lang is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidLang
        {
            get 
            {
                return m_IsValidLang;
            }
            set 
            {
                // Turning the Lang flag on without assigning a value yields a present but empty
                // string.
                if(value != m_IsValidLang)
                {                
                    m_Lang = "";                    
                    
					// IsValid 
					m_IsValidLang = value;
                } // if
            }
        }

        // Description
        [AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Description
        {
            get
            {
                // Description throws while absent, in the same way as Alias and Lang.
                if(m_IsValidDescription == false)
                {
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                } // if
            
                return m_Description;
            }
            set	
            { 
                // Assigning Description marks it present after whitespace preservation.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDescription = true;
                m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property Description is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidDescription
        {
            get 
            {
                return m_IsValidDescription;
            }
            set 
            {
                // Changing the Description flag in either direction discards the stored text.
                if(value != m_IsValidDescription)
                {                
                    m_Description = "";                    
                    
					// IsValid 
					m_IsValidDescription = value;
                } // if
            }
        }

        // Key
        [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.TYPE_CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 Key
        {
            get
            {
                // Key is an unsigned 32-bit value. Because zero is a legal present value, only
                // IsValidKey tells "set to 0" apart from "absent".
                if(m_IsValidKey == false)
                {
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                } // if
            
                return m_Key;
            }
            set	
            { 
                // Numeric setters apply no whitespace rule. The flag is set before the value is
                // stored.
                m_IsValidKey = true;
                m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property Key is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidKey
        {
            get 
            {
                return m_IsValidKey;
            }
            set 
            {
                // Changing the flag resets Key to 0. For example, after Key = 7, setting
                // IsValidKey to false leaves 0 stored and the getter throwing.
                if(value != m_IsValidKey)
                {
                    m_Key = 0;
                                        
					// IsValid 
					m_IsValidKey = value;
                } // if
            }
        }

        // MediaFileName
        [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string MediaFileName
        {
            get
            {
                // MediaFileName follows the same absent-means-throw rule as the other optional
                // strings.
                if(m_IsValidMediaFileName == false)
                {
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                } // if
            
                return m_MediaFileName;
            }
            set	
            { 
                // The file name is stored with its whitespace preserved and marked present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidMediaFileName = true;
                m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property MediaFileName is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidMediaFileName
        {
            get 
            {
                return m_IsValidMediaFileName;
            }
            set 
            {
                // Changing this flag clears the stored file name to an empty string.
                if(value != m_IsValidMediaFileName)
                {                
                    m_MediaFileName = "";                    
                    
					// IsValid 
					m_IsValidMediaFileName = value;
                } // if
            }
        }

        // MediaHeight
        [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.TYPE_CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 MediaHeight
        {
            get
            {
                // Height and width have separate flags, so one dimension can be present while
                // reading the other throws.
                if(m_IsValidMediaHeight == false)
                {
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                } // if
            
                return m_MediaHeight;
            }
            set	
            { 
                // Any height, including 0, marks MediaHeight present.
                m_IsValidMediaHeight = true;
                m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property MediaHeight is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidMediaHeight
        {
            get 
            {
                return m_IsValidMediaHeight;
            }
            set 
            {
                if(value != m_IsValidMediaHeight)
                {
                    // Changing the height flag resets the height to 0 without touching the width.
                    m_MediaHeight = 0;
                                        
					// IsValid 
					m_IsValidMediaHeight = value;
                } // if
            }
        }

        // MediaWidth
        [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.TYPE_CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 MediaWidth
        {
            get
            {
                // MediaWidth throws while its own flag is false, whatever the state of
                // MediaHeight.
                if(m_IsValidMediaWidth == false)
                {
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                } // if
            
                return m_MediaWidth;
            }
            set	
            { 
                // Assigning the width marks only the width present.
                m_IsValidMediaWidth = true;
                m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property MediaWidth is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidMediaWidth
        {
            get 
            {
                return m_IsValidMediaWidth;
            }
            set 
            {
                if(value != m_IsValidMediaWidth)
                {
                    // Changing the width flag resets the width to 0.
                    m_MediaWidth = 0;
                                        
					// IsValid 
					m_IsValidMediaWidth = value;
                } // if
            }
        }

        // Keywords
        [ElementInfoSeqClsOpt("Keywords", "", XmlElementType.XmlElementLiteral, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get
            {
                return m_Keywords;
            }
            set	
            { 
                // Assigning null removes the element. A non-null child is first relabelled with
                // the element name "Keywords" and then stored, so it carries that name whatever
                // name it was constructed with.
                if(value == null)
                {
                    m_Keywords = null;
                }
                else
                {
                    SetElementName(value, "Keywords");
                    m_Keywords = value;
                }
                // The notification is raised for both removal and assignment.
                NotifyPropertyChanged("Keywords");
            }
        }
        
        // Roles
        [ElementInfoSeqClsOpt("Roles", "", XmlElementType.XmlElementLiteral, typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return m_Roles;
            }
            set	
            { 
                // Roles use the same null-removes, otherwise-relabel pattern as Keywords.
                if(value == null)
                {
                    m_Roles = null;
                }
                else
                {
                    // The caller's object itself is stored, so later changes made through the
                    // caller's reference show up here.
                    SetElementName(value, "Roles");
                    m_Roles = value;
                }
                NotifyPropertyChanged("Roles");
            }
        }
        
        // InstructorProperties
        [ElementInfoSeqClsOpt("InstructorProperties", "", XmlElementType.XmlElementLiteral, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return m_InstructorProperties;
            }
            set	
            { 
                // Null clears InstructorProperties, and any other value is relabelled
                // "InstructorProperties" before it is stored.
                if(value == null)
                {
                    m_InstructorProperties = null;
                }
                else
                {
                    SetElementName(value, "InstructorProperties");
                    m_InstructorProperties = value;
                }
                NotifyPropertyChanged("InstructorProperties");
            }
        }
        
        // LogMessage
        [ElementInfoSeqClsOpt("LogMessage", "", XmlElementType.XmlElementLiteral, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get
            {
                return m_LogMessage;
            }
            set	
            { 
                // LogMessage is an optional TranslatableStringType. Null removes it, and otherwise
                // it is relabelled "LogMessage" and stored by reference.
                if(value == null)
                {
                    m_LogMessage = null;
                }
                else
                {
                    SetElementName(value, "LogMessage");
                    m_LogMessage = value;
                }
                NotifyPropertyChanged("LogMessage");
            }
        }

        public override string Namespace => "http://www.zalrevel.com/Scenario";

        public override XmlObjectBase GetBase()
        {
            // Returns the instance itself as its XmlObjectBase.
            return this;
        }

        #endregion
    } // Class
} // namespace
