/*
 * Binds an element, named CompressionAcceptableReleaseDepth by default, to three values: the
 * optional attributes value and unit, each with a validity flag, and a PrimitiveValue string
 * without one. The constructors set the name and call Init, which leaves both attributes invalid
 * and the strings empty. Clone copies all five fields into a new object under the same name.
 * Reading Value or Unit before it is set throws LtInvalidStateException, and flipping either flag
 * resets its stored value.
 */
using System;
using LiquidTechnologies.Runtime;


namespace Zalrevel.UnifiedLogLib
{

    [XmlObjectInfoAttribute( XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "CompressionAcceptableReleaseDepth", "", 
        true, m_IsReferenced: false , m_CanValidateRestrictions: false)]
    public class CompressionAcceptableReleaseDepth: XmlCommonBase {
        #region Constructors
        public CompressionAcceptableReleaseDepth() {
            _elementName = @"CompressionAcceptableReleaseDepth";
            Init();
        }
        
        public CompressionAcceptableReleaseDepth( string elementName ) {
            _elementName = elementName;
            Init() ; 
        }
        
        /// <summary>
        /// While the unit flag is false, the None stored here is never returned, because the Unit
        /// getter throws first.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Value = @"";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = @"";
        }
        #endregion
        
        #region Clone
        public override Object Clone()
        {
            // Every field is a string, enum or bool, so copying them gives an object that shares
            // nothing mutable with the source.
            CompressionAcceptableReleaseDepth l_new;
            l_new = new CompressionAcceptableReleaseDepth( _elementName);
            l_new.m_Value = m_Value;
            l_new.m_IsValidValue = m_IsValidValue;
            l_new.m_Unit = m_Unit;
            l_new.m_IsValidUnit = m_IsValidUnit;
            l_new._primitiveValue = _primitiveValue;
            return l_new;
        }
        #endregion
        
        #region Namespace
        protected override String TargetNamespace{
            get{
                return @"";
            }
        }
        #endregion
        
        #region Value
        protected bool m_IsValidValue;
        /// <summary>
        /// The value is kept as text; nothing in this class parses it or checks its range.
        /// </summary>
        protected String m_Value;
        [AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] 
        public string Value {
            get {
                if( !m_IsValidValue) throw new LtInvalidStateException( "The Property value is not valid. Set valueValid = true");
                return m_Value;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_IsValidValue = true;
                m_Value = value;
            }
        }
        
        public bool IsValidValue {
            get {
                return m_IsValidValue;
            }
            set{
                // Example: after Value = "12", setting IsValidValue = false empties m_Value and
                // makes the getter throw. Setting IsValidValue = true afterwards reads "". Setting
                // a flag to its current value changes nothing.
                if( value != m_IsValidValue) {
                    m_Value = @"";
                    m_IsValidValue = value;
                }
            }
        }
        #endregion
        #region Unit
        protected Enumerations.TYPEUnit m_Unit;
        protected bool m_IsValidUnit;
        /// <summary>
        /// Conversion uses TYPEUnitFromString and TYPEUnitToString on Enumerations. The last
        /// argument is null here, and turning IsValidUnit either way resets the unit to None.
        /// </summary>
        [AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null )]
        public Enumerations.TYPEUnit Unit {
            get {
                if( !m_IsValidUnit) throw new LtInvalidStateException( "The Property unit is not valid. Set unitValid = true");
                return m_Unit;
            }
            set {
                m_Unit = value;
                m_IsValidUnit = true;
            }
        }
        
        public bool IsValidUnit {
            get {
                return m_IsValidUnit;
            }
            set{
                if( value != m_IsValidUnit) {
                    m_Unit = Enumerations.TYPEUnit.None;
                    m_IsValidUnit = value;
                }
            }
        }
        #endregion
        #region PrimitiveValue
        protected String _primitiveValue;
        /// <summary>
        /// PrimitiveValue is described by PrimitiveValueInfoAttribute rather than by an attribute
        /// name. It has no validity flag and is always readable, and its setter also applies
        /// WhitespaceUtils.Preserve.
        /// </summary>
        [PrimitiveValueInfoAttribute(Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)] 
        public string PrimitiveValue {
            get {
                return _primitiveValue;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                _primitiveValue = value;
            }
        }
        #endregion
        #region Namespace
        public override String Namespace{
            get{
                return @"";
            }
        }
        #endregion
        
        #region GetBase
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
}
