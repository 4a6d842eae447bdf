using System;
using System.Linq;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
    // XmlObjectInfo: Element: GuidelinesID
    [XmlObjectInfoAttribute(
        XmlObjectBase.XmlElementGroupType.Normal,
        XmlObjectBase.XmlElementType.Single,
        "GuidelinesID",
        "",
        true,
        false,
        false)]
    public class GuidelinesID : XmlCommonBase
    {
        /// <summary>
        /// Holds a string value attribute and a unit attribute, each paired with a flag recording
        /// whether it is present. The element's text content sits in PrimitiveValue, which has no
        /// such flag.
        /// </summary>
        protected bool m_IsValidValue = false;
        protected string m_Value;
        protected Enumerations.TYPEUnit m_Unit = Enumerations.TYPEUnit.None;
        protected bool m_IsValidUnit = false;
        protected string _primitiveValue = "";

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GuidelinesID()
        {
            _elementName = "GuidelinesID";
            Init();
        }

        /// <summary>
        /// Constructor allowing an element name to be set
        /// </summary>
        /// <param name="elementName">Element Name</param>
        public GuidelinesID(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Initialize the GuidelinesID properties to their default value
        /// </summary>

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            // Every optional field starts out absent. Reading Value or Unit before either is set
            // throws rather than returning these defaults.
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        /// <summary>
        /// Make a duplicate copy of this object instance
        /// </summary>
        /// <returns>A deep copy of the current object</returns>
        public override object Clone()
        {
            // The copy is built through the constructor, whose Init resets every field, so each
            // field has to be copied afterwards. Strings and the enum are immutable, so copying
            // the references is enough here.
            GuidelinesID obj = new GuidelinesID(_elementName);
            obj.m_Value = m_Value;
            obj.m_IsValidValue = m_IsValidValue;
            obj.m_Unit = m_Unit;
            obj.m_IsValidUnit = m_IsValidUnit;
            obj._primitiveValue = _primitiveValue;
            return obj;
        }

        /// <summary>
        /// Get the namespace of this instance of GuidelinesID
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
        /// Gets or sets the value of the Value attribute
        /// </summary>
        [AttributeInfoPrimitive(
            "value",
            "",
            "IsValidValue",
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
        public string Value
        {
            get
            {
                // Absent and empty are different states. An unset value throws here even though
                // the field holds an empty string.
                if ((m_IsValidValue == false))
                    throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
                return m_Value;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Assigning any string, including an empty one, marks the attribute present.
                m_IsValidValue = true;
                m_Value = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Value property exists
        /// </summary>
        public bool IsValidValue
        {
            get
            {
                return m_IsValidValue;
            }
            set
            {
                // Only a real change has any effect, and a change in either direction clears the
                // stored text. Switching the flag on gives an empty value, switching it off
                // discards what was set, and setting it to its current state keeps the text.
                if ((value != m_IsValidValue))
                {
                    m_Value = "";
                    m_IsValidValue = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the Unit attribute
        /// </summary>
        [AttributeInfoEnum(
            "unit",
            "",
            "IsValidUnit",
            typeof(Enumerations),
            "TYPEUnitFromString",
            "TYPEUnitToString",
            null)]
        public Enumerations.TYPEUnit Unit
        {
            get
            {
                if ((m_IsValidUnit == false))
                    throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
                return m_Unit;
            }
            set
            {
                // Assigning None still marks the unit present, so None on its own does not mean
                // the unit is absent.
                m_Unit = value;
                m_IsValidUnit = true;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Unit property exists
        /// </summary>
        public bool IsValidUnit
        {
            get
            {
                return m_IsValidUnit;
            }
            set
            {
                if ((value != m_IsValidUnit))
                {
                    // Toggling resets the unit to None, in the same way the value flag clears the
                    // text.
                    m_Unit = Enumerations.TYPEUnit.None;
                    m_IsValidUnit = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the primitive value of GuidelinesID
        /// </summary>
        [PrimitiveValueInfoAttribute(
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
            -1)]
        public string PrimitiveValue
        {
            get
            {
                // Unlike the attributes, the text content can always be read and is an empty
                // string when never set.
                return (_primitiveValue);
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                _primitiveValue = value;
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
