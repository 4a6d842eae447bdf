using System;
using System.Linq;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
    // XmlObjectInfo: Element: LifeTimeInfo
    [XmlObjectInfoAttribute(
        XmlObjectBase.XmlElementGroupType.Normal,
        XmlObjectBase.XmlElementType.Single,
        "LifeTimeInfo",
        "",
        true,
        false,
        false)]
    public class LifeTimeInfo : XmlCommonBase
    {
        // (element optional) Member Variable:Compressions type:uint
        protected bool m_IsValidCompressions = false;
        /// <summary>
        /// Two optional unsigned counts, each with a presence flag, so a present 0 is distinct from
        /// an absent count.
        /// </summary>
        protected uint m_Compressions = 0;
        // (element optional) Member Variable:Ventilations type:uint
        protected bool m_IsValidVentilations = false;
        protected uint m_Ventilations = 0;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public LifeTimeInfo()
        {
            _elementName = "LifeTimeInfo";
            Init();
        }

        /// <summary>
        /// Constructor allowing an element name to be set
        /// </summary>
        /// <param name="elementName">Element Name</param>
        public LifeTimeInfo(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Initialize the LifeTimeInfo properties to their default value
        /// </summary>

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            // Zero here is only a placeholder. Reading either count while its flag is false
            // throws.
            m_Compressions = 0;
            m_IsValidCompressions = false;
            m_Ventilations = 0;
            m_IsValidVentilations = false;
        }

        /// <summary>
        /// Make a duplicate copy of this object instance
        /// </summary>
        /// <returns>A deep copy of the current object</returns>
        public override object Clone()
        {
            // Both counts and both flags are plain values, so assigning them after the
            // constructor's Init gives an independent copy.
            LifeTimeInfo obj = new LifeTimeInfo(_elementName);
            obj.m_Compressions = m_Compressions;
            obj.m_IsValidCompressions = m_IsValidCompressions;
            obj.m_Ventilations = m_Ventilations;
            obj.m_IsValidVentilations = m_IsValidVentilations;
            return obj;
        }

        /// <summary>
        /// Get the namespace of this instance of LifeTimeInfo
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
        /// Gets or sets the Compressions element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "Compressions",
            "",
            "IsValidCompressions",
            null,
            Conversions.ConversionType.UInt32,
            null,
            WhitespaceUtils.WhitespaceRule.Collapse,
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
        public uint Compressions
        {
            get
            {
                // An absent count throws instead of reading as 0.
                if ((m_IsValidCompressions == false))
                    throw new LtInvalidStateException("The Property Compressions is not valid. Set CompressionsValid = true");
                return m_Compressions;
            }
            set
            {
                // Setting 0 marks the count present. After Compressions = 0 it reads back 0, while
                // on a fresh instance the same read throws.
                m_IsValidCompressions = true;
                m_Compressions = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Compressions property exists
        /// </summary>
        public bool IsValidCompressions
        {
            get
            {
                return m_IsValidCompressions;
            }
            set
            {
                // A real toggle resets the count to 0. For example, Compressions = 30, then
                // IsValidCompressions = false and then true, reads back 0. Setting the current
                // state again keeps 30.
                if ((value != m_IsValidCompressions))
                {
                    m_Compressions = 0;
                    m_IsValidCompressions = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Ventilations element.
        /// </summary>
        /// <exception cref="LtInvalidStateException">Thrown if an attempt is made to 
        /// read this property before being set</exception>
        [ElementInfoSeqPrimOpt(
            "Ventilations",
            "",
            "IsValidVentilations",
            null,
            Conversions.ConversionType.UInt32,
            null,
            WhitespaceUtils.WhitespaceRule.Collapse,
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
        public uint Ventilations
        {
            get
            {
                // Throws until Ventilations is set or flagged valid.
                if ((m_IsValidVentilations == false))
                    throw new LtInvalidStateException("The Property Ventilations is not valid. Set VentilationsValid = true");
                return m_Ventilations;
            }
            set
            {
                // Any value, 0 included, makes the count present.
                m_IsValidVentilations = true;
                m_Ventilations = value;
            }
        }
        /// <summary>
        /// Gets or sets whether or not the Ventilations property exists
        /// </summary>
        public bool IsValidVentilations
        {
            get
            {
                return m_IsValidVentilations;
            }
            set
            {
                // Changing the flag discards the count. Switching it back on yields 0, not the
                // earlier number.
                if ((value != m_IsValidVentilations))
                {
                    m_Ventilations = 0;
                    m_IsValidVentilations = value;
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
