/*
 * Wraps a list of EventResponse entries, each an EventResponseType, as an XML-bound object. Init
 * creates the collection, so both constructors leave an empty, usable list. Clone fills the new
 * instance's own list with a clone of each entry, keeping the order and sharing no entry objects.
 */
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib {
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XMLOBJECTGROUP_ELEMENT,
        XmlObjectBase.XmlElementType.ELEMENT_SEQUENCE_CLASS, "EventResponsesType",
        "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EventResponsesType: XmlCommonBase {
        #region "Constructors"

        public EventResponsesType() {
            _elementName = "EventResponsesType";
            Init();
        }

        public EventResponsesType(string elementName) {
            _elementName = elementName;
            Init();
        }

        #endregion

        #region "Initialisation and Cloning"

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            // The collection is built with a first numeric argument of 1, where the other
            // collections in these files pass 0. It also uses an empty namespace string for its
            // EventResponse elements.
            m_EventResponseCol = new XmlObjectCollection<EventResponseType>("EventResponse", 
                "", 1, -1, false);
        }

        public override object Clone() {
            var xmlObjectCopy = new EventResponsesType(_elementName);
            foreach (var XmlTemplatedCollectionBase_loopVariable in m_EventResponseCol) {
                var iEventResponseType = XmlTemplatedCollectionBase_loopVariable;
                xmlObjectCopy.m_EventResponseCol.Add((EventResponseType) iEventResponseType.Clone());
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

        [ElementInfoSeqClsCol("EventResponse", "", XmlObjectBase.XmlElementType.ELEMENT_UNQUALIFIED)]
        public XmlObjectCollection<EventResponseType> EventResponseCol {
            // This property is read-only: the list itself cannot be replaced, only its contents
            // changed. An instance fresh from a constructor holds no entries.
            get { return m_EventResponseCol; }
        }

        #endregion

        #region "Protected Members - can be accessed by derived types"

        protected XmlObjectCollection<EventResponseType> m_EventResponseCol;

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
