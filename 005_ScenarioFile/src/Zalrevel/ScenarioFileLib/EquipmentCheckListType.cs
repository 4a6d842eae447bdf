/*
 * Holds a scenario's equipment check list as an XML-bound object whose only content is an ordered
 * collection of EquipmentNeeded entries, each a TranslatableStringType. Both constructors set the
 * element name and then call Init, which creates the empty collection, so the collection already
 * exists when a caller first reaches it. Clone builds a new instance with the same element name
 * and adds a clone of every entry, so the copy shares no entry objects with the original.
 */
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib {
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XMLOBJECTGROUP_ELEMENT,
        XmlObjectBase.XmlElementType.ELEMENT_SEQUENCE_CLASS, "EquipmentCheckListType",
        "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EquipmentCheckListType: XmlCommonBase {
        #region "Constructors"

        public EquipmentCheckListType() {
            _elementName = "EquipmentCheckListType";
            Init();
        }

        public EquipmentCheckListType(string elementName) {
            _elementName = elementName;
            Init();
        }

        #endregion

        #region "Initialisation and Cloning"

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_EquipmentNeededCol = new XmlObjectCollection<TranslatableStringType>("EquipmentNeeded", 
                "http://www.zalrevel.com/Scenario", 0, -1, false);
        }

        public override object Clone() {
            var xmlObjectCopy = new EquipmentCheckListType(_elementName);
            // The new instance's Init has already created an empty collection, so entries are
            // appended to it rather than the collection being replaced. For a list of three
            // entries, the copy ends with three separately cloned entries in the same order.
            foreach (var XmlTemplatedCollectionBase_loopVariable in m_EquipmentNeededCol) {
                var iEquipmentNeededType = XmlTemplatedCollectionBase_loopVariable;
                xmlObjectCopy.m_EquipmentNeededCol.Add((TranslatableStringType) iEquipmentNeededType.Clone());
            }

            return xmlObjectCopy;
        }

        #endregion

        #region "Declarations of Related Derived (or virtual) Classes"

        protected override string TargetNamespace {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        #endregion

        #region "Members"

        [ElementInfoSeqClsCol("EquipmentNeeded", "http://www.zalrevel.com/Scenario", 
            XmlObjectBase.XmlElementType.ELEMENT_UNQUALIFIED)]
        public XmlObjectCollection<TranslatableStringType> EquipmentNeededCol {
            get { return m_EquipmentNeededCol; }
        }

        #endregion

        #region "Protected Members - can be accessed by derived types"

        protected XmlObjectCollection<TranslatableStringType> m_EquipmentNeededCol;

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
