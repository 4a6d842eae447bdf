/*
 * Describes one condition that tests an event count, as an XML-bound object implementing
 * ISimpleConditionType. Most scalar settings are attributes, while Description and Response are
 * optional child objects that stay null until assigned. Several attributes pair a value with a
 * validity flag: the getter throws LtInvalidStateException while the flag is false, the value
 * setter turns the flag on, and changing the flag resets the value to its default. Init makes most
 * flagged values valid from the start, leaving TimerId as the only one unset. Clone copies scalars
 * directly and clones each child object that is present.
 */
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib {
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XMLOBJECTGROUP_ELEMENT,
        XmlObjectBase.XmlElementType.ELEMENT_SEQUENCE_CLASS, "EventCountConditionType",
        "http://www.zalrevel.com/Scenario", true, true, false)]
    public class EventCountConditionType: XmlCommonBase, ISimpleConditionType {
        #region "Constructors"

        public EventCountConditionType() {
            _elementName = "EventCountConditionType";
            Init();
        }

        public EventCountConditionType(string elementName) {
            _elementName = elementName;
            Init();
        }

        #endregion

        #region "Initialisation and Cloning"

        /// <summary>
        /// Init sets Transition to NONE, sets NextExecutionElementStorageId, MustBeTrueFor_Seconds
        /// and Timeout_Seconds to 0, and sets TypeOfTimeout to NONE. All of these are flagged
        /// valid, so their getters work on a new instance. TimerId starts unset, so reading it
        /// before assignment throws.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Transition = Enumerations.TransitionEnum.NONE;
            m_IsValidTransition = true;
            // The uint is parsed from "0" with the collapse rule. This is the same text given as
            // the default in the NextExecutionElementStorageId attribute, so the value matches the
            // one restored when the flag changes.
            m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
            m_IsValidNextExecutionElementStorageId = true;
            m_Description = null;
            m_Response = null;
            m_IdToTest = "";
            m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
            m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
            m_IsValidMustBeTrueFor_Seconds = true;
            m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
            m_IsValidTimeout_Seconds = true;
            m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
            m_IsValidTypeOfTimeout = true;
            m_TimerId = "";
            m_IsValidTimerId = false;
            m_Limit = 0;
            m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
        }

        /// <summary>
        /// Fields are written directly rather than through the property setters. As a result, no
        /// property-changed notification is raised, and the copied children do not pass through
        /// SetElementName here.
        /// </summary>
        public override object Clone() {
            var xmlObjectCopy = new EventCountConditionType(_elementName) {
                m_Transition = m_Transition,
                m_IsValidTransition = m_IsValidTransition,
                m_NextExecutionElementStorageId = m_NextExecutionElementStorageId,
                m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId,
                m_Description = null
            };
            // A null Description or Response stays null in the copy. A present one is cloned
            // rather than shared, so editing the copy's child leaves the source's child untouched.
            if (m_Description != null)
                xmlObjectCopy.m_Description = (TranslatableStringType) m_Description.Clone();
            xmlObjectCopy.m_Response = null;
            if (m_Response != null)
                xmlObjectCopy.m_Response = (ResponseGroupType) m_Response.Clone();
            // Strings, enums and numbers are plain assignments. The validity flags are copied with
            // them, so an unset TimerId stays unset in the copy.
            xmlObjectCopy.m_IdToTest = m_IdToTest;
            xmlObjectCopy.m_TrueWhen = m_TrueWhen;
            xmlObjectCopy.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
            xmlObjectCopy.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
            xmlObjectCopy.m_Timeout_Seconds = m_Timeout_Seconds;
            xmlObjectCopy.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
            xmlObjectCopy.m_TypeOfTimeout = m_TypeOfTimeout;
            xmlObjectCopy.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
            xmlObjectCopy.m_TimerId = m_TimerId;
            xmlObjectCopy.m_IsValidTimerId = m_IsValidTimerId;
            xmlObjectCopy.m_Limit = m_Limit;
            xmlObjectCopy.m_TestOperator = m_TestOperator;
            return xmlObjectCopy;
        }

        #endregion

        #region "Declarations of Related Derived (or virtual) Classes"

        protected override string TargetNamespace {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        #endregion

        #region "Members"

        [AttributeInfoEnum("Transition", "", "IsValidTransition",
            typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
        public Enumerations.TransitionEnum Transition {
            get {
                // Init marks Transition valid, so this throws only after IsValidTransition has
                // been set to false.
                if (!m_IsValidTransition) 
                    throw new LtInvalidStateException("The Property Transition is not valid. Set " + "TransitionValid = true");
                return m_Transition;
            }

            set {
                m_Transition = value;
                m_IsValidTransition = true;
                NotifyPropertyChanged("Transition");
            }
        }

        public bool IsValidTransition {

            get { return m_IsValidTransition; }

            set {
                // A change of the flag in either direction puts Transition back to NONE. Toggling
                // the flag to false and then true therefore leaves NONE rather than the previous
                // value.
                if (value != m_IsValidTransition) {
                    m_Transition = Enumerations.TransitionEnum.NONE;
                    m_IsValidTransition = value;
                }
            }
        }

        [AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId",
            Conversions.ConversionType.CVT_UI4, null, WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE, "0")
        ]
        public uint NextExecutionElementStorageId {
            get {
                if (!m_IsValidNextExecutionElementStorageId) 
                    throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
                return m_NextExecutionElementStorageId;
            }

            set {
                m_IsValidNextExecutionElementStorageId = true;
                m_NextExecutionElementStorageId = value;
                NotifyPropertyChanged("NextExecutionElementStorageId");
            }
        }

        public bool IsValidNextExecutionElementStorageId {

            get { return m_IsValidNextExecutionElementStorageId; }

            set {
                // Any flag change restores 0. For example, a stored id of 42 becomes 0 when the
                // flag is turned off, and stays 0 when the flag is turned on again.
                if (value != m_IsValidNextExecutionElementStorageId) {
                    m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
                    m_IsValidNextExecutionElementStorageId = value;
                }
            }
        }

        [ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.ELEMENT_UNQUALIFIED,
            typeof(TranslatableStringType))
        ]
        public TranslatableStringType Description {

            // Returns null when no description has been set. Child objects have no validity flag,
            // so null itself means absent.
            get { return m_Description; }

            set {
                // Assigning null clears the description without calling SetElementName. A non-null
                // object is first given the element name "Description" and then stored. A change
                // notification is raised in both cases.
                if (value == null) m_Description = null;
                else {
                    SetElementName(value, "Description");
                    m_Description = value;
                }
                
                NotifyPropertyChanged("Description");
            }
        }

        [ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.ELEMENT_UNQUALIFIED,
            typeof(ResponseGroupType))
        ]
        public ResponseGroupType Response {

            get { return m_Response; }

            set {
                // This follows the same pattern as Description: null clears the value, and
                // otherwise the object is given the element name "Response" before being stored.
                if (value == null) m_Response = null;
                else {
                    SetElementName(value, "Response");
                    m_Response = value;
                }
                
                NotifyPropertyChanged("Response");
            }
        }

        [AttributeInfoPrimitive("IdToTest", "", null, Conversions.ConversionType.CVT_STR, null,
            WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)
        ]
        public string IdToTest {
            // IdToTest, TrueWhen, Limit and TestOperator have no validity flag. Their getters
            // never throw, and they return the Init defaults ("", WHEN_TRUE, 0, EQUAL) until set.
            get { return m_IdToTest;}

            set {
                value = WhitespaceUtils.Preserve(value);
                m_IdToTest = value;
                NotifyPropertyChanged("IdToTest");
            }
        }

        [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString")]
        public Enumerations.TrueWhenEnum TrueWhen {
            get { return m_TrueWhen;}

            set {
                m_TrueWhen = value;
                NotifyPropertyChanged("TrueWhen");
            }
        }

        [AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds",
            Conversions.ConversionType.CVT_UI4, null, WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE, "0")
        ]
        public uint MustBeTrueFor_Seconds {
            get {
                // The value is valid from Init with 0, so this throws only after
                // IsValidMustBeTrueFor_Seconds has been changed to false.
                if (!m_IsValidMustBeTrueFor_Seconds) 
                    throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
                return m_MustBeTrueFor_Seconds;
            }

            set {
                m_IsValidMustBeTrueFor_Seconds = true;
                m_MustBeTrueFor_Seconds = value;
                NotifyPropertyChanged("MustBeTrueFor_Seconds");
            }
        }

        public bool IsValidMustBeTrueFor_Seconds {

            get { return m_IsValidMustBeTrueFor_Seconds; }

            set {
                // Any flag change resets the duration to 0, the attribute default.
                if (value != m_IsValidMustBeTrueFor_Seconds) {
                    m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
                    m_IsValidMustBeTrueFor_Seconds = value;
                }
            }
        }

        [AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds",
            Conversions.ConversionType.CVT_UI4, null, WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE, "0")
        ]
        public uint Timeout_Seconds {
            get {
                if (!m_IsValidTimeout_Seconds) 
                    throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
                return m_Timeout_Seconds;
            }

            set {
                m_IsValidTimeout_Seconds = true;
                m_Timeout_Seconds = value;
                NotifyPropertyChanged("Timeout_Seconds");
            }
        }

        public bool IsValidTimeout_Seconds {

            get { return m_IsValidTimeout_Seconds; }

            set {
                // Like the other numeric flags, any change resets Timeout_Seconds to 0. Setting
                // the flag to its current value leaves the number as it was.
                if (value != m_IsValidTimeout_Seconds) {
                    m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
                    m_IsValidTimeout_Seconds = value;
                }
            }
        }

        [AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout",
            typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")
        ]
        public Enumerations.TimeoutEnum TypeOfTimeout {
            get {
                if (!m_IsValidTypeOfTimeout) 
                    throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set " + "TypeOfTimeoutValid = true");
                return m_TypeOfTimeout;
            }

            set {
                m_TypeOfTimeout = value;
                m_IsValidTypeOfTimeout = true;
                NotifyPropertyChanged("TypeOfTimeout");
            }
        }

        public bool IsValidTypeOfTimeout {

            get { return m_IsValidTypeOfTimeout; }

            set {
                // Any change of the flag returns TypeOfTimeout to NONE, the default named in its
                // attribute.
                if (value != m_IsValidTypeOfTimeout) {
                    m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
                    m_IsValidTypeOfTimeout = value;
                }
            }
        }

        [AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.CVT_STR, null,
            WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)
        ]
        public string TimerId {
            // TimerId is the one flagged value that Init leaves unset. This throws on a new
            // instance until TimerId is assigned or IsValidTimerId is set to true.
            get {
                if (!m_IsValidTimerId) 
                    throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
                return m_TimerId;
            }

            set {
                // Text passes through WhitespaceUtils.Preserve, following the WSR_PRESERVE rule in
                // the attribute. The flag is set before the value is stored, so the next read
                // succeeds.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidTimerId = true;
                m_TimerId = value;
                NotifyPropertyChanged("TimerId");
            }
        }

        public bool IsValidTimerId {

            get { return m_IsValidTimerId; }

            set {
                // Turning the flag on without assigning a value makes TimerId readable as an empty
                // string. Turning it off discards any stored id.
                if (value != m_IsValidTimerId) {
                    m_TimerId = "";
                    m_IsValidTimerId = value;
                }
            }
        }

        /// <summary>
        /// Limit is declared with CVT_I4 and held as a signed int, unlike the uint second counts
        /// above.
        /// </summary>
        [AttributeInfoPrimitive("Limit", "", Conversions.ConversionType.CVT_I4, null, WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE)]
        public int Limit {
            get { return m_Limit;}

            set {
                m_Limit = value;
                NotifyPropertyChanged("Limit");
            }
        }

        [AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString",
            "ConditionOperatorEnumToString")]
        public Enumerations.ConditionOperatorEnum TestOperator {
            get { return m_TestOperator;}

            set {
                m_TestOperator = value;
                NotifyPropertyChanged("TestOperator");
            }
        }

        #endregion

        #region "Protected Members - can be accessed by derived types"

        /// <summary>
        /// Each m_IsValid field pairs with the value field beside it. Derived types writing these
        /// fields must keep each pair consistent, because the public getters check only the flag.
        /// </summary>
        protected Enumerations.TransitionEnum m_Transition;
        protected bool m_IsValidTransition;
        protected bool m_IsValidNextExecutionElementStorageId;
        protected uint m_NextExecutionElementStorageId;
        protected TranslatableStringType m_Description;
        protected ResponseGroupType m_Response;
        protected string m_IdToTest;
        protected Enumerations.TrueWhenEnum m_TrueWhen;
        protected bool m_IsValidMustBeTrueFor_Seconds;
        protected uint m_MustBeTrueFor_Seconds;
        protected bool m_IsValidTimeout_Seconds;
        protected uint m_Timeout_Seconds;
        protected Enumerations.TimeoutEnum m_TypeOfTimeout;
        protected bool m_IsValidTypeOfTimeout;
        protected bool m_IsValidTimerId;
        protected string m_TimerId;
        protected int m_Limit;
        protected Enumerations.ConditionOperatorEnum m_TestOperator;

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
