/*
 * Maps one event id to an optional alias and an optional definition as an XML-bound object.
 * ZalrevelEventId has no validity flag and defaults to an empty string, while Alias and Definition
 * each pair a value field with a validity flag. Reading an optional value whose flag is false
 * throws LtInvalidStateException; assigning the value turns its flag on, and changing the flag
 * resets the value to an empty string. Clone copies every field, flags included, so an unset
 * optional value stays unset in the copy.
 */
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib {
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XMLOBJECTGROUP_ELEMENT,
        XmlObjectBase.XmlElementType.ELEMENT_SEQUENCE_CLASS, "EventAliasType",
        "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EventAliasType: XmlCommonBase {
        #region "Constructors"

        public EventAliasType() {
            _elementName = "EventAliasType";
            Init();
        }

        public EventAliasType(string elementName) {
            _elementName = elementName;
            Init();
        }

        #endregion

        #region "Initialisation and Cloning"

        /// <summary>
        /// A fresh instance has an empty ZalrevelEventId and both optional values unset, so reading
        /// Alias or Definition before assigning them throws.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_ZalrevelEventId = "";
            m_Alias = "";
            m_IsValidAlias = false;
            m_Definition = "";
            m_IsValidDefinition = false;
        }

        public override object Clone() {
            var xmlObjectCopy = new EventAliasType(_elementName) {
                m_ZalrevelEventId = m_ZalrevelEventId,
                m_Alias = m_Alias,
                m_IsValidAlias = m_IsValidAlias,
                m_Definition = m_Definition,
                m_IsValidDefinition = m_IsValidDefinition
            };
            return xmlObjectCopy;
        }

        #endregion

        #region "Declarations of Related Derived (or virtual) Classes"

        protected override string TargetNamespace {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        #endregion

        #region "Members"

        [ElementInfoSeqPrimMnd("ZalrevelEventId", "", null, Conversions.ConversionType.CVT_STR, null, 
            WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)]
        public string ZalrevelEventId {
            get { return m_ZalrevelEventId;}

            set {
                // Incoming text goes through WhitespaceUtils.Preserve, matching the WSR_PRESERVE
                // rule declared in the attribute above.
                value = WhitespaceUtils.Preserve(value);
                m_ZalrevelEventId = value;
                NotifyPropertyChanged("ZalrevelEventId");
            }
        }

        [ElementInfoSeqPrimOpt("Alias", "", "IsValidAlias", null, Conversions.ConversionType.CVT_STR, null, 
            WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)
        ]
        public string Alias {

            get {
                if (!m_IsValidAlias) 
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                return m_Alias;
            }

            set {
                value = WhitespaceUtils.Preserve(value);
                // The flag is set before the value is stored, so the next read of Alias succeeds;
                // assigning an empty string still counts as present.
                m_IsValidAlias = true;
                m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }

        public bool IsValidAlias {

            get { return m_IsValidAlias; }

            set {
                // Only a real change of the flag touches the value. With Alias "abc", setting
                // IsValidAlias to false leaves "" and an unset flag. Setting it back to true makes
                // Alias readable again, but it returns "", not "abc". Setting the flag to its
                // current value keeps the stored text.
                if (value != m_IsValidAlias) {
                    m_Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }

        [ElementInfoSeqPrimOpt("Definition", "", "IsValidDefinition", null, Conversions.ConversionType.CVT_STR, null,
                WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)
        ]
        public string Definition {

            get {
                if (!m_IsValidDefinition) 
                    throw new LtInvalidStateException("The Property Definition is not valid. Set DefinitionValid = true");
                return m_Definition;
            }

            set {
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDefinition = true;
                m_Definition = value;
                NotifyPropertyChanged("Definition");
            }
        }

        public bool IsValidDefinition {

            get { return m_IsValidDefinition; }

            set {
                // The same reset rule as IsValidAlias applies: any change of the flag, on or off,
                // discards the stored definition and leaves an empty string.
                if (value != m_IsValidDefinition) {
                    m_Definition = "";
                    m_IsValidDefinition = value;
                }
            }
        }

        #endregion

        #region "Protected Members - can be accessed by derived types"

        /// <summary>
        /// This field has no validity flag, so its getter never throws.
        /// </summary>
        protected string m_ZalrevelEventId;

        protected bool m_IsValidAlias;
        protected string m_Alias;

        protected bool m_IsValidDefinition;
        protected string m_Definition;

        #endregion

        #region "Miscellaneous"

        public override string Namespace {
            get {
                
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override XmlObjectBase GetBase() {
            return this;
        }

        #endregion
    }
}
