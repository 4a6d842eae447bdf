using System;
using System.Linq;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
    // XmlObjectInfo: Element: InstructorSystem
    [XmlObjectInfoAttribute(
        XmlObjectBase.XmlElementGroupType.Normal,
        XmlObjectBase.XmlElementType.Single,
        "InstructorSystem",
        "",
        true,
        false,
        false)]
    public class InstructorSystem : XmlCommonBase
    {
        // (element optional) Member Variable:HostName type:string
        protected bool m_IsValidHostName = false;
        /// <summary>
        /// All five members are optional string elements, each with its own presence flag. A new
        /// instance has every flag false, so reading any of them throws until it is set.
        /// </summary>
        protected string m_HostName = "";
        // (element optional) Member Variable:Manufacturer type:string
        protected bool m_IsValidManufacturer = false;
        protected string m_Manufacturer = "";
        // (element optional) Member Variable:Model type:string
        protected bool m_IsValidModel = false;
        protected string m_Model = "";
        // (element optional) Member Variable:SerialNumber type:string
        protected bool m_IsValidSerialNumber = false;
        protected string m_SerialNumber = "";
        // (element optional) Member Variable:UUID type:string
        protected bool m_IsValidUUID = false;
        protected string m_UUID = "";

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InstructorSystem()
        {
            _elementName = "InstructorSystem";
            Init();
        }

        /// <summary>
        /// Constructor allowing an element name to be set
        /// </summary>
        /// <param name="elementName">Element Name</param>
        public InstructorSystem(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Initialize the InstructorSystem properties to their default value
        /// </summary>

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            // Each text field is reset to empty and marked absent. The empty string is only a
            // placeholder and is never returned while the flag is false.
            m_HostName = "";
            m_IsValidHostName = false;
            m_Manufacturer = "";
            m_IsValidManufacturer = false;
            m_Model = "";
            m_IsValidModel = false;
            m_SerialNumber = "";
            m_IsValidSerialNumber = false;
            m_UUID = "";
            m_IsValidUUID = false;
        }

        /// <summary>
        /// Make a duplicate copy of this object instance
        /// </summary>
        /// <returns>A deep copy of the current object</returns>
        public override object Clone()
        {
            // The constructor's Init clears everything first, so every field and flag must be
            // copied after it. Strings are immutable, so copying references gives an independent
            // copy.
            InstructorSystem obj = new InstructorSystem(_elementName);
            obj.m_HostName = m_HostName;
            obj.m_IsValidHostName = m_IsValidHostName;
            obj.m_Manufacturer = m_Manufacturer;
            obj.m_IsValidManufacturer = m_IsValidManufacturer;
            obj.m_Model = m_Model;
            obj.m_IsValidModel = m_IsValidModel;
            obj.m_SerialNumber = m_SerialNumber;
            obj.m_IsValidSerialNumber = m_IsValidSerialNumber;
            obj.m_UUID = m_UUID;
            obj.m_IsValidUUID = m_IsValidUUID;
            return obj;
        }

        /// <summary>
        /// Get the namespace of this instance of InstructorSystem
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
        /// Gets or sets the HostName element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "HostName",
            "",
            "IsValidHostName",
            null,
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
        public string HostName
        {
            get
            {
                // Absence is decided by the flag alone. An empty HostName that was explicitly
                // assigned reads back fine, but one that was never set throws.
                if ((m_IsValidHostName == false))
                    throw new LtInvalidStateException("The Property HostName is not valid. Set HostNameValid = true");
                return m_HostName;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Any assignment, including an empty string, marks HostName present.
                m_IsValidHostName = true;
                m_HostName = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the HostName property exists
        /// </summary>
        public bool IsValidHostName
        {
            get
            {
                return m_IsValidHostName;
            }
            set
            {
                // A real toggle clears the text, so setting the flag true without assigning a
                // value gives an empty HostName. Setting it to its current state changes nothing.
                if ((value != m_IsValidHostName))
                {
                    m_HostName = "";
                    m_IsValidHostName = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Manufacturer element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "Manufacturer",
            "",
            "IsValidManufacturer",
            null,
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
        public string Manufacturer
        {
            get
            {
                // Throws until Manufacturer is assigned or its flag is switched on.
                if ((m_IsValidManufacturer == false))
                    throw new LtInvalidStateException("The Property Manufacturer is not valid. Set ManufacturerValid = true");
                return m_Manufacturer;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // An empty string still counts as present.
                m_IsValidManufacturer = true;
                m_Manufacturer = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Manufacturer property exists
        /// </summary>
        public bool IsValidManufacturer
        {
            get
            {
                return m_IsValidManufacturer;
            }
            set
            {
                // Switching the flag off discards the stored name. Switching it back on gives an
                // empty string, not the earlier value.
                if ((value != m_IsValidManufacturer))
                {
                    m_Manufacturer = "";
                    m_IsValidManufacturer = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Model element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "Model",
            "",
            "IsValidModel",
            null,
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
        public string Model
        {
            get
            {
                // Throws while the flag is false, whatever text the field holds.
                if ((m_IsValidModel == false))
                    throw new LtInvalidStateException("The Property Model is not valid. Set ModelValid = true");
                return m_Model;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Assigning marks Model present, even when the value is empty.
                m_IsValidModel = true;
                m_Model = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Model property exists
        /// </summary>
        public bool IsValidModel
        {
            get
            {
                return m_IsValidModel;
            }
            set
            {
                // Both directions of a change clear the text. Reassigning the same flag value
                // keeps it.
                if ((value != m_IsValidModel))
                {
                    m_Model = "";
                    m_IsValidModel = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the SerialNumber element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "SerialNumber",
            "",
            "IsValidSerialNumber",
            null,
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
        public string SerialNumber
        {
            get
            {
                // A SerialNumber that was never set throws instead of reading as empty.
                if ((m_IsValidSerialNumber == false))
                    throw new LtInvalidStateException("The Property SerialNumber is not valid. Set SerialNumberValid = true");
                return m_SerialNumber;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Setting any value, empty included, makes the element present.
                m_IsValidSerialNumber = true;
                m_SerialNumber = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the SerialNumber property exists
        /// </summary>
        public bool IsValidSerialNumber
        {
            get
            {
                return m_IsValidSerialNumber;
            }
            set
            {
                // A toggle resets the text to empty, so the flag and the value cannot get out of
                // step.
                if ((value != m_IsValidSerialNumber))
                {
                    m_SerialNumber = "";
                    m_IsValidSerialNumber = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the UUID element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "UUID",
            "",
            "IsValidUUID",
            null,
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
        public string UUID
        {
            get
            {
                // UUID is kept as plain text, and nothing checks its format. Reading it before it
                // is set throws.
                if ((m_IsValidUUID == false))
                    throw new LtInvalidStateException("The Property UUID is not valid. Set UUIDValid = true");
                return m_UUID;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Stored as given after the whitespace step, with no parsing.
                m_IsValidUUID = true;
                m_UUID = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the UUID property exists
        /// </summary>
        public bool IsValidUUID
        {
            get
            {
                return m_IsValidUUID;
            }
            set
            {
                // As with the other members, a real change of the flag clears the text.
                if ((value != m_IsValidUUID))
                {
                    m_UUID = "";
                    m_IsValidUUID = value;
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
