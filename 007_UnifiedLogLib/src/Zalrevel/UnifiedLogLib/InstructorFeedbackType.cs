using System;
using System.Linq;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
    // XmlObjectInfo: Element: InstructorFeedbackType
    [XmlObjectInfoAttribute(
        XmlObjectBase.XmlElementGroupType.Normal,
        XmlObjectBase.XmlElementType.Single,
        "InstructorFeedbackType",
        "",
        true,
        false,
        false)]
    public class InstructorFeedbackType : XmlCommonBase
    {
        // (attribute required) Member Variable:Reporter type:string
        protected string m_Reporter = "";
        // (attribute optional) Member Variable:Tag type:string
        protected bool m_IsValidTag = false;
        /// <summary>
        /// Reporter is a required attribute and so has no presence flag. Tag and ReferencedFile are
        /// optional, and reading either one throws while its flag is false.
        /// </summary>
        protected string m_Tag = "";
        // (attribute optional) Member Variable:ReferencedFile type:string
        protected bool m_IsValidReferencedFile = false;
        protected string m_ReferencedFile = "";
        // (element required) Member Variable:Feedback type:TranslatableStringType
        protected TranslatableStringType m_Feedback;
        // (element optional) Member Variable:Arguments type:NameValuesType
        protected NameValuesType m_Arguments = null;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InstructorFeedbackType()
        {
            _elementName = "InstructorFeedbackType";
            Init();
        }

        /// <summary>
        /// Constructor allowing an element name to be set
        /// </summary>
        /// <param name="elementName">Element Name</param>
        public InstructorFeedbackType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Initialize the InstructorFeedbackType properties to their default value
        /// </summary>

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Reporter = "";
            m_Tag = "";
            m_IsValidTag = false;
            m_ReferencedFile = "";
            m_IsValidReferencedFile = false;
            // The required Feedback element is created here, so a new instance always has one.
            // Arguments starts as null, which means absent.
            m_Feedback = new TranslatableStringType("Feedback");
            m_Arguments = null;
        }

        /// <summary>
        /// Make a duplicate copy of this object instance
        /// </summary>
        /// <returns>A deep copy of the current object</returns>
        public override object Clone()
        {
            // Init in the constructor builds a fresh Feedback, which is then replaced below by a
            // clone of this one or by null.
            InstructorFeedbackType obj = new InstructorFeedbackType(_elementName);
            obj.m_Reporter = m_Reporter;
            obj.m_Tag = m_Tag;
            obj.m_IsValidTag = m_IsValidTag;
            obj.m_ReferencedFile = m_ReferencedFile;
            obj.m_IsValidReferencedFile = m_IsValidReferencedFile;
            obj.m_Feedback = null;
            // The child elements are mutable objects, so they are cloned rather than shared. A
            // null source stays null in the copy.
            if ((m_Feedback != null))
                obj.m_Feedback = (TranslatableStringType)m_Feedback.Clone();
            obj.m_Arguments = null;
            if ((m_Arguments != null))
                obj.m_Arguments = (NameValuesType)m_Arguments.Clone();
            return obj;
        }

        /// <summary>
        /// Get the namespace of this instance of InstructorFeedbackType
        /// </summary>
        /// <returns>The TargetNamespace</returns>
        protected override string TargetNamespace
        {
            get
            {
                return @"";
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the value of the Reporter attribute
        /// </summary>
        [AttributeInfoPrimitive(
            "Reporter",
            "",
            Conversions.ConversionType.String,
            null,
            WhitespaceUtils.WhitespaceRule.Preserve,
            "",
            -1,
            -1,
            "",
            "",
            "",
            "",
            -1,
            -1,
            -1,
            null)]
        public string Reporter
        {
            // This never throws: a Reporter that was never set reads as an empty string.
            get { return m_Reporter; }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_Reporter = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Tag attribute
        /// </summary>
        [AttributeInfoPrimitive(
            "Tag",
            "",
            "IsValidTag",
            Conversions.ConversionType.String,
            null,
            WhitespaceUtils.WhitespaceRule.Preserve,
            "",
            -1,
            -1,
            "",
            "",
            "",
            "",
            -1,
            -1,
            -1,
            null)]
        public string Tag
        {
            get
            {
                // An empty Tag and a missing Tag differ. Only the flag decides, not the stored
                // text.
                if ((m_IsValidTag == false))
                    throw new LtInvalidStateException("The Property Tag is not valid. Set TagValid = true");
                return m_Tag;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Any assignment, even of an empty string, makes Tag present.
                m_IsValidTag = true;
                m_Tag = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Tag property exists
        /// </summary>
        public bool IsValidTag
        {
            get
            {
                return m_IsValidTag;
            }
            set
            {
                // Changing the flag in either direction wipes the text, so turning it back on
                // gives an empty Tag, not the earlier one. Setting the current state again leaves
                // the text as it is.
                if ((value != m_IsValidTag))
                {
                    m_Tag = "";
                    m_IsValidTag = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ReferencedFile attribute
        /// </summary>
        [AttributeInfoPrimitive(
            "ReferencedFile",
            "",
            "IsValidReferencedFile",
            Conversions.ConversionType.String,
            null,
            WhitespaceUtils.WhitespaceRule.Preserve,
            "",
            -1,
            -1,
            "",
            "",
            "",
            "",
            -1,
            -1,
            -1,
            null)]
        public string ReferencedFile
        {
            get
            {
                // Reading this before it is set or flagged valid throws, even though the field
                // holds an empty string.
                if ((m_IsValidReferencedFile == false))
                    throw new LtInvalidStateException("The Property ReferencedFile is not valid. Set ReferencedFileValid = true");
                return m_ReferencedFile;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_IsValidReferencedFile = true;
                m_ReferencedFile = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the ReferencedFile property exists
        /// </summary>
        public bool IsValidReferencedFile
        {
            get
            {
                return m_IsValidReferencedFile;
            }
            set
            {
                if ((value != m_IsValidReferencedFile))
                {
                    // As with Tag, a real toggle discards the stored path, and setting the same
                    // state keeps it.
                    m_ReferencedFile = "";
                    m_IsValidReferencedFile = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Feedback element.
        /// </summary>
        [ElementInfoSeqClsMnd(
            "Feedback",
            "",
            XmlObjectBase.XmlElementType.Single,
            typeof(TranslatableStringType),
            false)]
        public TranslatableStringType Feedback
        {
            get
            {
                return m_Feedback;
            }
            set
            {
                // The null check runs before anything is stored, so if it throws, the current
                // Feedback is left in place.
                Throw_IfPropertyIsNull(value, "Feedback");
                if ((value != null))
                    SetElementName(value, "Feedback");
                // The caller's object itself is kept, not a copy, so later changes to it show up
                // in this element.
                m_Feedback = value;
            }
        }
        /// <summary>
        /// Gets or sets the optional Arguments element. Setting this element to null will cause it to be excluded from the message
        /// </summary>
        [ElementInfoSeqClsOpt(
            "Arguments",
            "",
            XmlObjectBase.XmlElementType.Single,
            typeof(NameValuesType))]
        public NameValuesType Arguments
        {
            get
            {
                return (NameValuesType)(m_Arguments);
            }
            set
            {
                if ((value == null))
                    m_Arguments = null;
                else
                {
                    // The assigned object is stored as is, so it stays shared with the caller.
                    SetElementName(value, "Arguments");
                    m_Arguments = value;
                }
            }
        }

#endregion

        /// <summary>
        /// Get the namespace of this member variable
        /// </summary>
        public override string Namespace
        {
            get { return @""; }
        }

        /// <summary>
        /// Get the XmlObjectBase of this XmlCommonBase based instance
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return (this);
        }
    }
}
