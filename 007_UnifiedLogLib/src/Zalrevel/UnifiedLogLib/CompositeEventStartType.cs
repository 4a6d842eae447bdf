/*
 * Binds an element, named CompositeEventStartType by default, to a single EventId string
 * attribute. The constructors set the element name and call Init, which clears EventId to an empty
 * string. Clone copies the name and EventId into a new object. EventId has no validity flag, so it
 * is always readable, and both namespace properties return an empty string.
 */
using System;
using LiquidTechnologies.Runtime;


namespace Zalrevel.UnifiedLogLib
{

    [XmlObjectInfoAttribute( XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "CompositeEventStartType", "", 
        true, m_IsReferenced: false , m_CanValidateRestrictions: false)]
    public class CompositeEventStartType: XmlCommonBase {
        #region Constructors
        public CompositeEventStartType() {
            _elementName = @"CompositeEventStartType";
            Init();
        }
        
        public CompositeEventStartType( string elementName ) {
            _elementName = elementName;
            Init() ; 
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_EventId = @"";
        }
        #endregion
        
        #region Clone
        public override Object Clone()
        {
            // A field copy is enough here because the only state is the element name and an
            // immutable string.
            CompositeEventStartType l_new;
            l_new = new CompositeEventStartType( _elementName);
            l_new.m_EventId = m_EventId;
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
        
        #region EventId
        protected String m_EventId;
        /// <summary>
        /// The setter applies WhitespaceUtils.Preserve, the rule named in the attribute, before
        /// storing the value.
        /// </summary>
        [AttributeInfoPrimitive("EventId", "", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] 
        public string EventId {
            get {
                return m_EventId;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_EventId = value;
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
