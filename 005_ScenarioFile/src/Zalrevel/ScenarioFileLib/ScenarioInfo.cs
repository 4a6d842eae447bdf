/*
 * Models one scenario header record as an XML-bound object: each attribute or child element of the
 * scenario-info element becomes a backing field plus a property whose metadata attribute tells the
 * serialization runtime its XML name, namespace, conversion type and whitespace rule. Both
 * constructors route through Init, which puts every field at its schema default and builds the
 * alternative-language collection. Optional primitives pair a value with an IsValid flag: the
 * getter throws while the flag is false, the value setter raises it, and the flag setter resets
 * the value to its default. Child-object setters rename the child to its slot's element name, and
 * Clone deep-copies those children.
 */
using System;
using LiquidTechnologies.Runtime;
namespace Zalrevel.ScenarioFileLib {
    /// <summary>
    /// The class-level metadata gives the runtime the element name and namespace used when this
    /// object is read or written as a standalone element, with its children handled as a sequence.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element,
     "ScenarioInfo", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class ScenarioInfo : Zalrevel.ScenarioFile.XmlCommonBase {
        /// <summary>
        /// Used when the object is the scenario-info element itself; Init then fills every field,
        /// so no property is left unset after construction.
        /// </summary>
        public ScenarioInfo() {
            _elementName = "ScenarioInfo";
            Init();
        }

        /// <summary>
        /// Lets the same content be written under another element name; Clone uses this overload to
        /// keep the source's current name on the copy.
        /// </summary>
        public ScenarioInfo(string elementName) {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Puts every field at its schema default. Attributes with a default (Version,
        /// HasPatientDescription, ManualParameterSettingsAllowed, AnestethicLabel) start valid,
        /// while Author, EditorName and the two minute estimates start invalid, so reading them
        /// throws until a value is set.
        /// </summary>
        protected override void Init() {
            // Writes a shared static on another class each time an instance is initialised, so any
            // code reading that indicator sees it reset whenever a ScenarioInfo is created.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Parses the schema default "3" through the ui4 converter with collapse rules, the
            // same expression the IsValidVersion setter uses, so a reset and a fresh object hold
            // the same value.
            m_Version = Conversions.ui4FromString("3", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidVersion = true;
            m_EditorName = "";
            // EditorName has no schema default, so it starts as an empty string marked invalid;
            // reading EditorName before assigning it throws.
            m_IsValidEditorName = false;
            m_EditorVersion = "";
            m_MinimumExecuterVersion = 0u;
            m_HasPatientDescription = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidHasPatientDescription = true;
            m_ManualParameterSettingsAllowed = Enumerations.YesNoMaybeEnum.YES;
            m_IsValidManualParameterSettingsAllowed = true;
            m_AnestethicLabel = Enumerations.AnestethicLabelEnum.AGT;
            m_IsValidAnestethicLabel = true;
            m_ScenarioType = "";
            // Optional child elements start as null, meaning absent; their getters return null
            // without throwing, unlike the flag-guarded primitives.
            m_ShortDescription = null;
            m_ZalrevelEquipment = null;
            m_EquipmentCheckList = null;
            m_LearningObjectives = null;
            m_ScenarioSetting = null;
            m_PreparationOfSimulator = null;
            m_DefaultLanguage = "";
            // The repeated AlternativeLanguage element lives in a collection created here and
            // exposed only through a getter, so it is never null after construction and callers
            // change it by adding or removing items rather than replacing it.
            m_AlternativeLanguageCol = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("AlternativeLanguage", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_string, 0, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.PrimitiveRestrictions("", -1L, -1L, "", "", "", "", -1L, -1L, -1L));
            m_UsedRoles = null;
            m_TargetedManikin = "";
            m_AllowedManikins = null;
            m_SupportedDevices = null;
            // Both minute estimates start at zero with their flags false, so an unset estimate
            // cannot be confused with a real zero: the getter throws instead of returning 0.
            m_EstimatedMinutesToRun = ((LiquidTechnologies.Runtime.BigInteger)0);
            m_IsValidEstimatedMinutesToRun = false;
            m_EstimatedMinutesToDebrief = ((LiquidTechnologies.Runtime.BigInteger)0);
            m_IsValidEstimatedMinutesToDebrief = false;
            m_Author = "";
            m_IsValidAuthor = false;
            m_AuthorContactDetails = null;
            m_VitalSigns = null;
            m_Configurations = null;
            m_ReporterRoles = null;
        }

        /// <summary>
        /// Builds an independent copy: strings, enums, numbers and flags are copied by assignment,
        /// and each non-null child object is copied through its own Clone, so editing the copy's
        /// children leaves the source untouched.
        /// </summary>
        public override object Clone() {
            // The constructor runs Init, so the copy starts with defaults and a fresh empty
            // language collection before the source values overwrite them.
            ScenarioInfo c = new ScenarioInfo(_elementName);
            c.m_Version = m_Version;
            c.m_IsValidVersion = m_IsValidVersion;
            c.m_EditorName = m_EditorName;
            c.m_IsValidEditorName = m_IsValidEditorName;
            c.m_EditorVersion = m_EditorVersion;
            c.m_MinimumExecuterVersion = m_MinimumExecuterVersion;
            c.m_HasPatientDescription = m_HasPatientDescription;
            c.m_IsValidHasPatientDescription = m_IsValidHasPatientDescription;
            c.m_ManualParameterSettingsAllowed = m_ManualParameterSettingsAllowed;
            c.m_IsValidManualParameterSettingsAllowed = m_IsValidManualParameterSettingsAllowed;
            c.m_AnestethicLabel = m_AnestethicLabel;
            c.m_IsValidAnestethicLabel = m_IsValidAnestethicLabel;
            c.m_ScenarioType = m_ScenarioType;
            // Each child slot is cleared first and filled only when the source has one, so a null
            // child in the source stays null in the copy instead of failing on a Clone call.
            c.m_ShortDescription = null;
            if(m_ShortDescription != null)
                c.m_ShortDescription = (TranslatableStringType)m_ShortDescription.Clone();
            c.m_ZalrevelEquipment = null;
            if(m_ZalrevelEquipment != null)
                c.m_ZalrevelEquipment = (ZalrevelEquipmentType)m_ZalrevelEquipment.Clone();
            c.m_EquipmentCheckList = null;
            if(m_EquipmentCheckList != null)
                c.m_EquipmentCheckList = (EquipmentCheckListType)m_EquipmentCheckList.Clone();
            c.m_LearningObjectives = null;
            if(m_LearningObjectives != null)
                c.m_LearningObjectives = (LearningObjectivesType)m_LearningObjectives.Clone();
            c.m_ScenarioSetting = null;
            if(m_ScenarioSetting != null)
                c.m_ScenarioSetting = (TranslatableStringType)m_ScenarioSetting.Clone();
            c.m_PreparationOfSimulator = null;
            if(m_PreparationOfSimulator != null)
                c.m_PreparationOfSimulator = (TranslatableStringType)m_PreparationOfSimulator.Clone();
            c.m_DefaultLanguage = m_DefaultLanguage;
            // Copies language strings one by one into the copy's own collection, made by Init,
            // rather than sharing the source collection; two languages in the source give two
            // entries in the copy, in the same order.
            foreach(string tempAlternativeLanguage in m_AlternativeLanguageCol)
                c.m_AlternativeLanguageCol.Add(tempAlternativeLanguage);
            c.m_UsedRoles = null;
            if(m_UsedRoles != null)
                c.m_UsedRoles = (RolesType)m_UsedRoles.Clone();
            c.m_TargetedManikin = m_TargetedManikin;
            c.m_AllowedManikins = null;
            if(m_AllowedManikins != null)
                c.m_AllowedManikins = (NameListType)m_AllowedManikins.Clone();
            c.m_SupportedDevices = null;
            if(m_SupportedDevices != null)
                c.m_SupportedDevices = (NameListType)m_SupportedDevices.Clone();
            c.m_EstimatedMinutesToRun = m_EstimatedMinutesToRun;
            c.m_IsValidEstimatedMinutesToRun = m_IsValidEstimatedMinutesToRun;
            c.m_EstimatedMinutesToDebrief = m_EstimatedMinutesToDebrief;
            c.m_IsValidEstimatedMinutesToDebrief = m_IsValidEstimatedMinutesToDebrief;
            c.m_Author = m_Author;
            c.m_IsValidAuthor = m_IsValidAuthor;
            c.m_AuthorContactDetails = null;
            if(m_AuthorContactDetails != null)
                c.m_AuthorContactDetails = (TranslatableStringType)m_AuthorContactDetails.Clone();
            c.m_VitalSigns = null;
            if(m_VitalSigns != null)
                c.m_VitalSigns = (SingleValueResponsesType)m_VitalSigns.Clone();
            c.m_Configurations = null;
            if(m_Configurations != null)
                c.m_Configurations = (SingleValueResponsesType)m_Configurations.Clone();
            c.m_ReporterRoles = null;
            if(m_ReporterRoles != null)
                c.m_ReporterRoles = (ReporterRolesType)m_ReporterRoles.Clone();
            // The result is typed object to match the overridden signature, so callers cast it
            // back to ScenarioInfo.
            return c;
        }

        /// <summary>
        /// Returns the same namespace string as the Namespace property and the metadata attributes,
        /// so all three must change together.
        /// </summary>
        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Validity flag and value for the Version attribute; the metadata names IsValidVersion as
        /// the flag and "3" as its default.
        /// </summary>
        protected bool m_IsValidVersion;
        protected uint m_Version;
        [AttributeInfoPrimitive("Version", "http://www.zalrevel.com/Scenario", "IsValidVersion", Conversions.ConversionType.type_ui4, 
          null, WhitespaceUtils.WhitespaceRule.Collapse, "",
          -1, -1, "", "", "", "", -1, -1, -1, "3")]
        public uint Version {
            // Refuses to return a value while the flag is false, so code that turned the flag off
            // cannot silently read the reset default.
            get {
                if(m_IsValidVersion == false)
                    throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
                return m_Version;
            }
            set {
                // Assigning any value, even 3, marks the attribute valid and raises a change
                // notification for Version.
                m_IsValidVersion = true;
                m_Version = value;
                NotifyPropertyChanged("Version");
            }
        }

        /// <summary>
        /// Turns the attribute on or off without supplying a value, and does not raise a change
        /// notification.
        /// </summary>
        public bool IsValidVersion {
            get {
                return m_IsValidVersion;
            }
            set {
                // The reset only runs when the flag actually changes. Example: Version = 7 then
                // IsValidVersion = false stores 3 and the getter throws; setting IsValidVersion =
                // true then gives 3, not 7. Setting true while already true leaves 7 in place.
                if(value != m_IsValidVersion) {
                    m_Version = Conversions.ui4FromString("3", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidVersion = value;
                }
            }
        }

        /// <summary>
        /// Optional EditorName attribute, guarded by its flag like Version but with no schema
        /// default; turning the flag on or off clears the text to "".
        /// </summary>
        protected bool m_IsValidEditorName;
        protected string m_EditorName;
        [AttributeInfoPrimitive("EditorName", "http://www.zalrevel.com/Scenario", "IsValidEditorName", Conversions.ConversionType.type_string, 
          null, WhitespaceUtils.WhitespaceRule.Preserve, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string EditorName {
            get {
                if(m_IsValidEditorName == false)
                    throw new LtInvalidStateException("The Property EditorName is not valid. Set EditorNameValid = true");
                return m_EditorName;
            }
            set {
                // Passes the input through the Preserve whitespace rule named in the metadata
                // before storing it and marking the attribute valid.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidEditorName = true;
                m_EditorName = value;
                NotifyPropertyChanged("EditorName");
            }
        }

        /// <summary>
        /// Any flag change clears the stored name, so switching the flag off and on again yields an
        /// empty but valid name.
        /// </summary>
        public bool IsValidEditorName {
            get {
                return m_IsValidEditorName;
            }
            set {
                if(value != m_IsValidEditorName) {
                    m_EditorName = "";
                    m_IsValidEditorName = value;
                }
            }
        }

        /// <summary>
        /// EditorVersion has no validity flag: it always reads back, starting as an empty string
        /// from Init.
        /// </summary>
        protected string m_EditorVersion;
        [AttributeInfoPrimitive("EditorVersion", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_string, 
          null, WhitespaceUtils.WhitespaceRule.Preserve, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string EditorVersion {
            get {
                return m_EditorVersion;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_EditorVersion = value;
                NotifyPropertyChanged("EditorVersion");
            }
        }

        /// <summary>
        /// MinimumExecuterVersion also has no flag; its getter returns 0 until a value is assigned,
        /// and 0 cannot be told apart from an explicit 0.
        /// </summary>
        protected uint m_MinimumExecuterVersion;
        [AttributeInfoPrimitive("MinimumExecuterVersion", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_ui4, 
          null, WhitespaceUtils.WhitespaceRule.Collapse, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MinimumExecuterVersion {
            get {
                return m_MinimumExecuterVersion;
            }
            set {
                m_MinimumExecuterVersion = value;
                NotifyPropertyChanged("MinimumExecuterVersion");
            }
        }

        /// <summary>
        /// Optional boolean attribute whose default comes from parsing "false"; it starts valid, so
        /// a fresh object reads false rather than throwing.
        /// </summary>
        protected bool m_IsValidHasPatientDescription;
        protected bool m_HasPatientDescription;
        [AttributeInfoPrimitive("HasPatientDescription", "http://www.zalrevel.com/Scenario", "IsValidHasPatientDescription", Conversions.ConversionType.type_boolean, 
          null, WhitespaceUtils.WhitespaceRule.Collapse, "",
          -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool HasPatientDescription {
            get {
                if(m_IsValidHasPatientDescription == false)
                    throw new LtInvalidStateException("The Property HasPatientDescription is not valid. Set HasPatientDescriptionValid = true");
                return m_HasPatientDescription;
            }
            set {
                m_IsValidHasPatientDescription = true;
                m_HasPatientDescription = value;
                NotifyPropertyChanged("HasPatientDescription");
            }
        }

        /// <summary>
        /// Any flag change stores the parsed default false, so re-enabling the flag never brings
        /// back an earlier true.
        /// </summary>
        public bool IsValidHasPatientDescription {
            get {
                return m_IsValidHasPatientDescription;
            }
            set {
                if(value != m_IsValidHasPatientDescription) {
                    m_HasPatientDescription = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidHasPatientDescription = value;
                }
            }
        }

        /// <summary>
        /// Enum attribute whose metadata names the converter methods on Enumerations used to map
        /// the enum to and from its XML text, with YES as default.
        /// </summary>
        protected bool m_IsValidManualParameterSettingsAllowed;
        protected Enumerations.YesNoMaybeEnum m_ManualParameterSettingsAllowed;
        /// <summary>
        /// The metadata default "YES" matches the YES member used by Init and the flag setter; the
        /// three must stay in step.
        /// </summary>
        [AttributeInfoEnum("ManualParameterSettingsAllowed", "http://www.zalrevel.com/Scenario", "IsValidManualParameterSettingsAllowed", typeof(Enumerations), "YesNoMaybeEnumFromString", "YesNoMaybeEnumToString", "YES")]
        public Enumerations.YesNoMaybeEnum ManualParameterSettingsAllowed {
            get {
                if(m_IsValidManualParameterSettingsAllowed == false)
                    throw new LtInvalidStateException("The Property ManualParameterSettingsAllowed is not valid. Set ManualParameterSettingsAllowedValid = true");
                return m_ManualParameterSettingsAllowed;
            }
            // Stores the value before raising the flag; both happen before the notification, so
            // listeners see a valid property.
            set {
                m_ManualParameterSettingsAllowed = value;
                m_IsValidManualParameterSettingsAllowed = true;
                NotifyPropertyChanged("ManualParameterSettingsAllowed");
            }
        }

        /// <summary>
        /// Any flag change puts the value back to YES.
        /// </summary>
        public bool IsValidManualParameterSettingsAllowed {
            get {
                return m_IsValidManualParameterSettingsAllowed;
            }
            set {
                if(value != m_IsValidManualParameterSettingsAllowed) {
                    m_ManualParameterSettingsAllowed = Enumerations.YesNoMaybeEnum.YES;
                    m_IsValidManualParameterSettingsAllowed = value;
                }
            }
        }

        /// <summary>
        /// Second enum attribute, handled the same way as ManualParameterSettingsAllowed, with AGT
        /// as its default in Init, the metadata and the flag setter.
        /// </summary>
        protected bool m_IsValidAnestethicLabel;
        protected Enumerations.AnestethicLabelEnum m_AnestethicLabel;
        [AttributeInfoEnum("AnestethicLabel", "http://www.zalrevel.com/Scenario", "IsValidAnestethicLabel", typeof(Enumerations), "AnestethicLabelEnumFromString", "AnestethicLabelEnumToString", "AGT")]
        public Enumerations.AnestethicLabelEnum AnestethicLabel {
            get {
                if(m_IsValidAnestethicLabel == false)
                    throw new LtInvalidStateException("The Property AnestethicLabel is not valid. Set AnestethicLabelValid = true");
                return m_AnestethicLabel;
            }
            set {
                m_AnestethicLabel = value;
                m_IsValidAnestethicLabel = true;
                NotifyPropertyChanged("AnestethicLabel");
            }
        }

        /// <summary>
        /// Any flag change puts the value back to AGT.
        /// </summary>
        public bool IsValidAnestethicLabel {
            get {
                return m_IsValidAnestethicLabel;
            }
            set {
                if(value != m_IsValidAnestethicLabel) {
                    m_AnestethicLabel = Enumerations.AnestethicLabelEnum.AGT;
                    m_IsValidAnestethicLabel = value;
                }
            }
        }

        /// <summary>
        /// ScenarioType is a child element with no validity flag; it starts as "" and always reads
        /// back.
        /// </summary>
        protected string m_ScenarioType;
        [ElementInfoSeqPrimMnd("ScenarioType", "http://www.zalrevel.com/Scenario", null, Conversions.ConversionType.type_string, 
          null, WhitespaceUtils.WhitespaceRule.Preserve, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string ScenarioType {
            get {
                return m_ScenarioType;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_ScenarioType = value;
                NotifyPropertyChanged("ScenarioType");
            }
        }

        /// <summary>
        /// Optional child of the shared translatable-string type; the same type also fills
        /// ScenarioSetting, PreparationOfSimulator and AuthorContactDetails, so each setter stamps
        /// the slot's own element name on it.
        /// </summary>
        protected TranslatableStringType m_ShortDescription;
        [ElementInfoSeqClsOpt("ShortDescription", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType ShortDescription {
            get {
                return m_ShortDescription;
            }
            // Null removes the element; the notification is raised in both branches.
            set {
                if(value == null)
                    m_ShortDescription = null;
                else {
                    // Renames the assigned object so it is written as a ShortDescription element
                    // whatever name it carried before. Assigning one instance to two slots would
                    // leave it with the last slot's name.
                    SetElementName(value, "ShortDescription");
                    m_ShortDescription = value;
                }
                NotifyPropertyChanged("ShortDescription");
            }
        }

        /// <summary>
        /// Optional equipment child, stored by reference; the setter does not copy it, so later
        /// edits to the assigned object show through this property.
        /// </summary>
        protected ZalrevelEquipmentType m_ZalrevelEquipment;
        [ElementInfoSeqClsOpt("ZalrevelEquipment", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(ZalrevelEquipmentType))]
        public ZalrevelEquipmentType ZalrevelEquipment {
            get {
                return m_ZalrevelEquipment;
            }
            set {
                if(value == null)
                    m_ZalrevelEquipment = null;
                else {
                    SetElementName(value, "ZalrevelEquipment");
                    m_ZalrevelEquipment = value;
                }
                NotifyPropertyChanged("ZalrevelEquipment");
            }
        }

        /// <summary>
        /// Optional equipment checklist child, handled like the other class-typed slots: null
        /// clears, otherwise renamed and stored.
        /// </summary>
        protected EquipmentCheckListType m_EquipmentCheckList;
        [ElementInfoSeqClsOpt("EquipmentCheckList", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(EquipmentCheckListType))]
        public EquipmentCheckListType EquipmentCheckList {
            get {
                return m_EquipmentCheckList;
            }
            set {
                if(value == null)
                    m_EquipmentCheckList = null;
                else {
                    SetElementName(value, "EquipmentCheckList");
                    m_EquipmentCheckList = value;
                }
                NotifyPropertyChanged("EquipmentCheckList");
            }
        }

        /// <summary>
        /// Optional learning-objectives child, renamed to LearningObjectives on assignment.
        /// </summary>
        protected LearningObjectivesType m_LearningObjectives;
        [ElementInfoSeqClsOpt("LearningObjectives", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(LearningObjectivesType))]
        public LearningObjectivesType LearningObjectives {
            get {
                return m_LearningObjectives;
            }
            set {
                if(value == null)
                    m_LearningObjectives = null;
                else {
                    SetElementName(value, "LearningObjectives");
                    m_LearningObjectives = value;
                }
                NotifyPropertyChanged("LearningObjectives");
            }
        }

        /// <summary>
        /// Optional setting text, another translatable-string slot renamed to ScenarioSetting on
        /// assignment.
        /// </summary>
        protected TranslatableStringType m_ScenarioSetting;
        [ElementInfoSeqClsOpt("ScenarioSetting", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType ScenarioSetting {
            get {
                return m_ScenarioSetting;
            }
            set {
                if(value == null)
                    m_ScenarioSetting = null;
                else {
                    SetElementName(value, "ScenarioSetting");
                    m_ScenarioSetting = value;
                }
                NotifyPropertyChanged("ScenarioSetting");
            }
        }

        /// <summary>
        /// Optional preparation text, a translatable-string slot renamed to PreparationOfSimulator
        /// on assignment.
        /// </summary>
        protected TranslatableStringType m_PreparationOfSimulator;
        [ElementInfoSeqClsOpt("PreparationOfSimulator", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType PreparationOfSimulator {
            get {
                return m_PreparationOfSimulator;
            }
            set {
                if(value == null)
                    m_PreparationOfSimulator = null;
                else {
                    SetElementName(value, "PreparationOfSimulator");
                    m_PreparationOfSimulator = value;
                }
                NotifyPropertyChanged("PreparationOfSimulator");
            }
        }

        /// <summary>
        /// DefaultLanguage is a child element with no flag; it starts as "" and is passed through
        /// the Preserve rule when set.
        /// </summary>
        protected string m_DefaultLanguage;
        [ElementInfoSeqPrimMnd("DefaultLanguage", "http://www.zalrevel.com/Scenario", null, Conversions.ConversionType.type_string, 
          null, WhitespaceUtils.WhitespaceRule.Preserve, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string DefaultLanguage {
            get {
                return m_DefaultLanguage;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_DefaultLanguage = value;
                NotifyPropertyChanged("DefaultLanguage");
            }
        }

        /// <summary>
        /// Holds the repeated AlternativeLanguage values; the metadata ties the collection to that
        /// element name, and it has no setter, so the instance made in Init is kept for the
        /// object's lifetime.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_AlternativeLanguageCol;
        [ElementInfoSeqPrimCol("AlternativeLanguage", "http://www.zalrevel.com/Scenario")]
        public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> AlternativeLanguageCol {
            get {
                return m_AlternativeLanguageCol;
            }
        }

        /// <summary>
        /// Optional roles child, renamed to UsedRoles on assignment.
        /// </summary>
        protected RolesType m_UsedRoles;
        [ElementInfoSeqClsOpt("UsedRoles", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(RolesType))]
        public RolesType UsedRoles {
            get {
                return m_UsedRoles;
            }
            set {
                if(value == null)
                    m_UsedRoles = null;
                else {
                    SetElementName(value, "UsedRoles");
                    m_UsedRoles = value;
                }
                NotifyPropertyChanged("UsedRoles");
            }
        }

        /// <summary>
        /// TargetedManikin is a child element with no flag; it starts as "" and always reads back.
        /// </summary>
        protected string m_TargetedManikin;
        [ElementInfoSeqPrimMnd("TargetedManikin", "http://www.zalrevel.com/Scenario", null, Conversions.ConversionType.type_string, 
          null, WhitespaceUtils.WhitespaceRule.Preserve, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string TargetedManikin {
            get {
                return m_TargetedManikin;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_TargetedManikin = value;
                NotifyPropertyChanged("TargetedManikin");
            }
        }

        /// <summary>
        /// Optional name list; the same list type also fills SupportedDevices, which is why each
        /// setter sets the element name.
        /// </summary>
        protected NameListType m_AllowedManikins;
        [ElementInfoSeqClsOpt("AllowedManikins", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(NameListType))]
        public NameListType AllowedManikins {
            get {
                return m_AllowedManikins;
            }
            set {
                if(value == null)
                    m_AllowedManikins = null;
                else {
                    SetElementName(value, "AllowedManikins");
                    m_AllowedManikins = value;
                }
                NotifyPropertyChanged("AllowedManikins");
            }
        }

        /// <summary>
        /// Optional device name list, renamed to SupportedDevices on assignment.
        /// </summary>
        protected NameListType m_SupportedDevices;
        [ElementInfoSeqClsOpt("SupportedDevices", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(NameListType))]
        public NameListType SupportedDevices {
            get {
                return m_SupportedDevices;
            }
            set {
                if(value == null)
                    m_SupportedDevices = null;
                else {
                    SetElementName(value, "SupportedDevices");
                    m_SupportedDevices = value;
                }
                NotifyPropertyChanged("SupportedDevices");
            }
        }

        /// <summary>
        /// Optional integer child element using the runtime's BigInteger type, guarded by a flag
        /// and reset to zero when the flag changes.
        /// </summary>
        protected bool m_IsValidEstimatedMinutesToRun;
        protected LiquidTechnologies.Runtime.BigInteger m_EstimatedMinutesToRun;
        [ElementInfoSeqPrimOpt("EstimatedMinutesToRun", "http://www.zalrevel.com/Scenario", "IsValidEstimatedMinutesToRun", null, Conversions.ConversionType.type_integer,
          null, WhitespaceUtils.WhitespaceRule.Collapse, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public LiquidTechnologies.Runtime.BigInteger EstimatedMinutesToRun {
            get {
                if(m_IsValidEstimatedMinutesToRun == false)
                    throw new LtInvalidStateException("The Property EstimatedMinutesToRun is not valid. Set EstimatedMinutesToRunValid = true");
                return m_EstimatedMinutesToRun;
            }
            set {
                m_IsValidEstimatedMinutesToRun = true;
                m_EstimatedMinutesToRun = value;
                NotifyPropertyChanged("EstimatedMinutesToRun");
            }
        }

        /// <summary>
        /// Any flag change stores zero; turning the flag on therefore reports 0 minutes rather than
        /// a former value.
        /// </summary>
        public bool IsValidEstimatedMinutesToRun {
            get {
                return m_IsValidEstimatedMinutesToRun;
            }
            set {
                if(value != m_IsValidEstimatedMinutesToRun) {
                    m_EstimatedMinutesToRun = ((LiquidTechnologies.Runtime.BigInteger)0);
                    m_IsValidEstimatedMinutesToRun = value;
                }
            }
        }

        /// <summary>
        /// Debrief estimate, handled exactly like EstimatedMinutesToRun with its own flag.
        /// </summary>
        protected bool m_IsValidEstimatedMinutesToDebrief;
        protected LiquidTechnologies.Runtime.BigInteger m_EstimatedMinutesToDebrief;
        [ElementInfoSeqPrimOpt("EstimatedMinutesToDebrief", "http://www.zalrevel.com/Scenario", "IsValidEstimatedMinutesToDebrief", null, Conversions.ConversionType.type_integer,
          null, WhitespaceUtils.WhitespaceRule.Collapse, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public LiquidTechnologies.Runtime.BigInteger EstimatedMinutesToDebrief {
            get {
                if(m_IsValidEstimatedMinutesToDebrief == false)
                    throw new LtInvalidStateException("The Property EstimatedMinutesToDebrief is not valid. Set EstimatedMinutesToDebriefValid = true");
                return m_EstimatedMinutesToDebrief;
            }
            set {
                m_IsValidEstimatedMinutesToDebrief = true;
                m_EstimatedMinutesToDebrief = value;
                NotifyPropertyChanged("EstimatedMinutesToDebrief");
            }
        }

        /// <summary>
        /// Any flag change stores zero for the debrief estimate.
        /// </summary>
        public bool IsValidEstimatedMinutesToDebrief {
            get {
                return m_IsValidEstimatedMinutesToDebrief;
            }
            set {
                if(value != m_IsValidEstimatedMinutesToDebrief) {
                    m_EstimatedMinutesToDebrief = ((LiquidTechnologies.Runtime.BigInteger)0);
                    m_IsValidEstimatedMinutesToDebrief = value;
                }
            }
        }

        /// <summary>
        /// Author is an optional child element string guarded by a flag, unlike the flagless string
        /// elements above.
        /// </summary>
        protected bool m_IsValidAuthor;
        protected string m_Author;
        [ElementInfoSeqPrimOpt("Author", "http://www.zalrevel.com/Scenario", "IsValidAuthor", null, Conversions.ConversionType.type_string,
          null, WhitespaceUtils.WhitespaceRule.Preserve, "",
          -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Author {
            get {
                if(m_IsValidAuthor == false)
                    throw new LtInvalidStateException("The Property Author is not valid. Set AuthorValid = true");
                return m_Author;
            }
            // Normalises the input with the Preserve rule, then marks Author valid before
            // notifying.
            set {
                value = WhitespaceUtils.Preserve(value);
                m_IsValidAuthor = true;
                m_Author = value;
                NotifyPropertyChanged("Author");
            }
        }

        /// <summary>
        /// Any flag change clears Author to "".
        /// </summary>
        public bool IsValidAuthor {
            get {
                return m_IsValidAuthor;
            }
            set {
                if(value != m_IsValidAuthor) {
                    m_Author = "";
                    m_IsValidAuthor = value;
                }
            }
        }

        /// <summary>
        /// Optional contact text, a translatable-string slot renamed to AuthorContactDetails on
        /// assignment.
        /// </summary>
        protected TranslatableStringType m_AuthorContactDetails;
        [ElementInfoSeqClsOpt("AuthorContactDetails", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType AuthorContactDetails {
            get {
                return m_AuthorContactDetails;
            }
            set {
                if(value == null)
                    m_AuthorContactDetails = null;
                else {
                    SetElementName(value, "AuthorContactDetails");
                    m_AuthorContactDetails = value;
                }
                NotifyPropertyChanged("AuthorContactDetails");
            }
        }

        /// <summary>
        /// Optional vital-signs child; the same response type also fills Configurations, told apart
        /// only by the element name set here.
        /// </summary>
        protected SingleValueResponsesType m_VitalSigns;
        [ElementInfoSeqClsOpt("VitalSigns", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(SingleValueResponsesType))]
        public SingleValueResponsesType VitalSigns {
            get {
                return m_VitalSigns;
            }
            set {
                if(value == null)
                    m_VitalSigns = null;
                else {
                    SetElementName(value, "VitalSigns");
                    m_VitalSigns = value;
                }
                NotifyPropertyChanged("VitalSigns");
            }
        }

        /// <summary>
        /// Optional configuration responses, renamed to Configurations on assignment.
        /// </summary>
        protected SingleValueResponsesType m_Configurations;
        [ElementInfoSeqClsOpt("Configurations", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(SingleValueResponsesType))]
        public SingleValueResponsesType Configurations {
            get {
                return m_Configurations;
            }
            set {
                if(value == null)
                    m_Configurations = null;
                else {
                    SetElementName(value, "Configurations");
                    m_Configurations = value;
                }
                NotifyPropertyChanged("Configurations");
            }
        }

        /// <summary>
        /// Optional reporter-roles child, renamed to ReporterRoles on assignment.
        /// </summary>
        protected ReporterRolesType m_ReporterRoles;
        [ElementInfoSeqClsOpt("ReporterRoles", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element, typeof(ReporterRolesType))]
        public ReporterRolesType ReporterRoles {
            get {
                return m_ReporterRoles;
            }
            set {
                if(value == null)
                    m_ReporterRoles = null;
                else {
                    SetElementName(value, "ReporterRoles");
                    m_ReporterRoles = value;
                }
                NotifyPropertyChanged("ReporterRoles");
            }
        }

        /// <summary>
        /// Public counterpart of TargetNamespace, returning the same namespace string.
        /// </summary>
        public override string Namespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        /// <summary>
        /// Returns the object itself as the runtime's base type, so runtime code works on this
        /// instance directly, not on a wrapper or copy.
        /// </summary>
        public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
            return this;
        }
    }

}
