/*
 * Represents a standard event library as an XML-bound object: a version number, an optional
 * description and approver, a language string, and an ordered collection of Event entries, each an
 * EventAliasType. Version, Description and ApprovedBy follow the validity-flag pattern: a getter
 * throws LtInvalidStateException while its flag is false, assigning the value turns the flag on,
 * and changing the flag restores the default. Init makes Version valid at 1 but leaves Description
 * and ApprovedBy unset. Clone copies every scalar and flag and adds a clone of every event alias
 * to the copy's own collection.
 */
using System;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib {
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XMLOBJECTGROUP_ELEMENT,
        XmlObjectBase.XmlElementType.ELEMENT_SEQUENCE_CLASS, "EventLibraryStandard",
        "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EventLibraryStandard: XmlCommonBase {
        #region "Constructors"

        public EventLibraryStandard() {
            _elementName = "EventLibraryStandard";
            Init();
        }

        public EventLibraryStandard(string elementName) {
            _elementName = elementName;
            Init();
        }

        #endregion

        #region "Initialisation and Cloning"

        /// <summary>
        /// A new library reports Version 1, an empty Lang and no events. Reading Description or
        /// ApprovedBy throws until they are set.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
            m_IsValidVersion = true;
            m_Description = "";
            m_IsValidDescription = false;
            m_ApprovedBy = "";
            m_IsValidApprovedBy = false;
            m_Lang = "";
            // Event entries are created with an empty namespace string, unlike the EquipmentNeeded
            // collection in EquipmentCheckListType, which names the scenario namespace.
            m_EventCol = new XmlObjectCollection<EventAliasType>("Event", "", 0, -1, false);
        }

        public override object Clone() {
            var xmlObjectCopy = new EventLibraryStandard(_elementName) {
                m_Version = m_Version,
                m_IsValidVersion = m_IsValidVersion,
                m_Description = m_Description,
                m_IsValidDescription = m_IsValidDescription,
                m_ApprovedBy = m_ApprovedBy,
                m_IsValidApprovedBy = m_IsValidApprovedBy,
                m_Lang = m_Lang
            };
            // The copy's collection was created empty by its Init, so each source event is cloned
            // and appended in order. The two libraries share no EventAliasType objects.
            foreach (var XmlTemplatedCollectionBase_loopVariable in m_EventCol) {
                var iEventType = XmlTemplatedCollectionBase_loopVariable;
                xmlObjectCopy.m_EventCol.Add((EventAliasType) iEventType.Clone());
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

        [AttributeInfoPrimitive("Version", "", "IsValidVersion",
            Conversions.ConversionType.CVT_UI4, null, WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE, "1")
        ]
        public uint Version {
            get {
                if (!m_IsValidVersion) 
                    throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
                return m_Version;
            }

            set {
                m_IsValidVersion = true;
                m_Version = value;
                NotifyPropertyChanged("Version");
            }
        }

        public bool IsValidVersion {

            get { return m_IsValidVersion; }

            set {
                // Suppose Version is 5. Setting IsValidVersion to false leaves 1 and an unset
                // flag, and setting it to true again makes Version readable as 1, not 5. The
                // default here is 1 rather than 0.
                if (value != m_IsValidVersion) {
                    m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.WSR_COLLAPSE);
                    m_IsValidVersion = value;
                }
            }
        }

        [AttributeInfoPrimitive("Description", "", "IsValidDescription",
            Conversions.ConversionType.CVT_STR, null, WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)
        ]
        public string Description {
            get {
                // Description is unset after Init, so reading it on a new library throws.
                if (!m_IsValidDescription) 
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                return m_Description;
            }

            set {
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDescription = true;
                m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public bool IsValidDescription {

            get { return m_IsValidDescription; }

            set {
                // Any flag change clears the description to an empty string.
                if (value != m_IsValidDescription) {
                    m_Description = "";
                    m_IsValidDescription = value;
                }
            }
        }

        [AttributeInfoPrimitive("ApprovedBy", "", "IsValidApprovedBy",
            Conversions.ConversionType.CVT_STR, null, WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)
        ]
        public string ApprovedBy {
            get {
                // Like Description, ApprovedBy is unset after Init. It throws when read until a
                // value or a true flag is supplied.
                if (!m_IsValidApprovedBy) 
                    throw new LtInvalidStateException("The Property ApprovedBy is not valid. Set ApprovedByValid = true");
                return m_ApprovedBy;
            }

            set {
                value = WhitespaceUtils.Preserve(value);
                m_IsValidApprovedBy = true;
                m_ApprovedBy = value;
                NotifyPropertyChanged("ApprovedBy");
            }
        }

        public bool IsValidApprovedBy {

            get { return m_IsValidApprovedBy; }

            set {
                // A flag change discards any stored approver and leaves an empty string.
                if (value != m_IsValidApprovedBy) {
                    m_ApprovedBy = "";
                    m_IsValidApprovedBy = value;
                }
            }
        }

        [AttributeInfoPrimitive("Lang", "", Conversions.ConversionType.CVT_STR, null, WhitespaceUtils.WhitespaceRule.WSR_PRESERVE)]
        public string Lang {
            // Lang has no validity flag and starts as an empty string, so it can always be read.
            get { return m_Lang;}

            set {
                value = WhitespaceUtils.Preserve(value);
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }

        [ElementInfoSeqClsCol("Event", "", XmlObjectBase.XmlElementType.ELEMENT_UNQUALIFIED)]
        public XmlObjectCollection<EventAliasType> EventCol {
            // Only a getter is exposed. Callers add or remove events through the returned
            // collection, which is the same object Clone iterates.
            get { return m_EventCol; }
        }

        #endregion

        #region "Protected Members - can be accessed by derived types"

        protected bool m_IsValidVersion;
        protected uint m_Version;
        protected bool m_IsValidDescription;
        protected string m_Description;
        protected bool m_IsValidApprovedBy;
        protected string m_ApprovedBy;
        protected string m_Lang;
        protected XmlObjectCollection<EventAliasType> m_EventCol;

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
