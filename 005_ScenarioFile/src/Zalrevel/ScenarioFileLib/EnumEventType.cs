/*
 * Defines two XML-bound data classes: an enumerated event definition and one allowed value of that
 * enumeration. The definition holds optional attributes, optional child elements and a list of
 * value entries. Each value entry holds text content plus two view flags. Each optional attribute
 * pairs a value field with a validity flag: reading while the flag is false throws, assigning a
 * value sets the flag, and changing the flag resets the value to its default. Child elements are
 * nullable references that are renamed to their slot's element name when assigned, and Clone
 * copies the whole tree by cloning each child and each value entry.
 */
using System;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

#pragma warning disable

namespace Zalrevel.ScenarioFileLib {
    /// <summary>
    /// Declares EnumEventType as a sequence-ordered element in the scenario namespace. Its
    /// ICloneable contract is met by the Clone override below, and GetBase hands the object itself
    /// to the XML runtime.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EnumEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class EnumEventType : XmlCommonBase, IValueEventType, XmlObjectInterface, ICloneable, IEventType, IViewItemType {
        
        
        #region Fields
        /// <summary>
        /// Id has no validity flag, so it can always be read and starts as an empty string.
        /// </summary>
        protected System.String m_Id;
        /// <summary>
        /// Each m_IsValidX flag records whether the matching optional attribute is present. The
        /// value field beside it only means something while its flag is true.
        /// </summary>
        protected Boolean m_IsValidAlias;
        protected System.String m_Alias;
        protected Boolean m_IsValidLang;
        protected System.String m_Lang;
        protected Boolean m_IsValidDescription;
        protected System.String m_Description;
        protected Boolean m_IsValidKey;
        protected uint m_Key;
        protected Boolean m_IsValidMediaFileName;
        protected System.String m_MediaFileName;
        protected Boolean m_IsValidMediaHeight;
        protected uint m_MediaHeight;
        protected Boolean m_IsValidMediaWidth;
        protected uint m_MediaWidth;
        /// <summary>
        /// Optional child elements are null when absent, so unlike the attributes they need no
        /// separate validity flag.
        /// </summary>
        protected KeywordsType m_Keywords;
        protected RolesType m_Roles;
        protected InstructorPropertiesType m_InstructorProperties;
        protected TranslatableStringType m_LogMessage;
        protected Boolean m_IsValidFilterTag;
        protected System.String m_FilterTag;
        /// <summary>
        /// These boolean attributes start valid with the value false, so they can be read without
        /// throwing even if they were never assigned.
        /// </summary>
        protected Boolean m_IsValidAllowReportWithoutValue;
        protected Boolean m_AllowReportWithoutValue;
        protected Boolean m_IsValidShowAsSimple;
        protected Boolean m_ShowAsSimple;
        protected Boolean m_IsValidUnit;
        protected System.String m_Unit;
        protected UnsetEventType m_UnsetEvent;
        protected Boolean m_IsValidAllowMultiple;
        protected Boolean m_AllowMultiple;
        /// <summary>
        /// Holds the EnumValue children. It is created in Init and never replaced, because
        /// EnumValueCol exposes it without a setter.
        /// </summary>
        protected XmlObjectCollection<EnumValueType> m_EnumValueCol;
        protected TranslatableStringType m_Explanation;
        #endregion
        #region Constructor, Init and Clone
        /// <summary>
        /// EnumEventType
        /// </summary>
        public EnumEventType() {
            this._elementName = "EnumEventType";
            // The element name has to be stored before Init runs. Init resets only fields and
            // leaves _elementName as set here.
            this.Init();
        }
        
        /// <summary>
        /// Lets the object carry a different element name. Clone uses this constructor so the copy
        /// keeps the source's name.
        /// </summary>
        public EnumEventType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// Puts every field into its default state. Strings become empty and invalid, uints become
        /// 0 and invalid, children become null, booleans become false but valid, and the value
        /// collection becomes a fresh empty one.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_Id = "";
            this.m_Alias = "";
            this.m_IsValidAlias = false;
            this.m_Lang = "";
            this.m_IsValidLang = false;
            this.m_Description = "";
            this.m_IsValidDescription = false;
            this.m_Key = 0U;
            this.m_IsValidKey = false;
            this.m_MediaFileName = "";
            this.m_IsValidMediaFileName = false;
            this.m_MediaHeight = 0U;
            this.m_IsValidMediaHeight = false;
            this.m_MediaWidth = 0U;
            this.m_IsValidMediaWidth = false;
            this.m_Keywords = null;
            this.m_Roles = null;
            this.m_InstructorProperties = null;
            this.m_LogMessage = null;
            this.m_FilterTag = "";
            this.m_IsValidFilterTag = false;
            // The default is parsed from the text "false" with the collapse rule. The attribute
            // declaration and IsValidAllowReportWithoutValue use the same text, so every reset
            // path gives the same value.
            this.m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidAllowReportWithoutValue = true;
            this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidShowAsSimple = true;
            this.m_Unit = "";
            this.m_IsValidUnit = false;
            this.m_UnsetEvent = null;
            this.m_AllowMultiple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidAllowMultiple = true;
            // Each object gets its own collection, so instances never share value lists. The name
            // "EnumValue" matches the element name declared on EnumValueCol.
            this.m_EnumValueCol = new XmlObjectCollection<EnumValueType>("EnumValue", "", 1, -1, false);
            this.m_Explanation = null;
        }
        
        /// <summary>
        /// Builds a deep copy: a new object with the same element name, then plain fields copied
        /// and each child cloned. Fields are written directly instead of through the setters, so
        /// the copy raises no change notifications and no SetElementName calls.
        /// </summary>
        public override object Clone() {
            EnumEventType retObj = new EnumEventType(this._elementName);
            retObj.m_Id = this.m_Id;
            retObj.m_Alias = this.m_Alias;
            retObj.m_IsValidAlias = this.m_IsValidAlias;
            retObj.m_Lang = this.m_Lang;
            retObj.m_IsValidLang = this.m_IsValidLang;
            retObj.m_Description = this.m_Description;
            retObj.m_IsValidDescription = this.m_IsValidDescription;
            retObj.m_Key = this.m_Key;
            retObj.m_IsValidKey = this.m_IsValidKey;
            retObj.m_MediaFileName = this.m_MediaFileName;
            retObj.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            retObj.m_MediaHeight = this.m_MediaHeight;
            retObj.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            retObj.m_MediaWidth = this.m_MediaWidth;
            retObj.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
            // A null child stays null. Otherwise the child's own Clone gives the copy a separate
            // subtree, so editing the copy's Keywords leaves the source unchanged.
            retObj.m_Keywords = null;
            if ((this.m_Keywords != null)) {
                retObj.m_Keywords = ((KeywordsType)(this.m_Keywords.Clone()));
            }
            retObj.m_Roles = null;
            if ((this.m_Roles != null)) {
                retObj.m_Roles = ((RolesType)(this.m_Roles.Clone()));
            }
            retObj.m_InstructorProperties = null;
            if ((this.m_InstructorProperties != null)) {
                retObj.m_InstructorProperties = ((InstructorPropertiesType)(this.m_InstructorProperties.Clone()));
            }
            retObj.m_LogMessage = null;
            if ((this.m_LogMessage != null)) {
                retObj.m_LogMessage = ((TranslatableStringType)(this.m_LogMessage.Clone()));
            }
            retObj.m_FilterTag = this.m_FilterTag;
            retObj.m_IsValidFilterTag = this.m_IsValidFilterTag;
            retObj.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
            retObj.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
            retObj.m_ShowAsSimple = this.m_ShowAsSimple;
            retObj.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
            retObj.m_Unit = this.m_Unit;
            retObj.m_IsValidUnit = this.m_IsValidUnit;
            retObj.m_UnsetEvent = null;
            if ((this.m_UnsetEvent != null)) {
                retObj.m_UnsetEvent = ((UnsetEventType)(this.m_UnsetEvent.Clone()));
            }
            retObj.m_AllowMultiple = this.m_AllowMultiple;
            retObj.m_IsValidAllowMultiple = this.m_IsValidAllowMultiple;
            // The copy's Init already created an empty collection, so each entry is appended as a
            // clone. For a source with three values, the copy ends with three distinct
            // EnumValueType objects in the same order.
            foreach (EnumValueType _o in this.m_EnumValueCol) {
                retObj.m_EnumValueCol.Add(((EnumValueType)(_o.Clone())));
            }
            retObj.m_Explanation = null;
            if ((this.m_Explanation != null)) {
                retObj.m_Explanation = ((TranslatableStringType)(this.m_Explanation.Clone()));
            }
            return retObj;
        }

        /// <summary>
        /// TargetNamespace and Namespace return the same string.
        /// </summary>
        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// Unlike the optional attribute declarations below, this one passes no validity property
        /// name, which matches Id having no IsValid flag.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String Id {
            get {
                return this.m_Id;
            }
            set {
                // String values pass through the preserve whitespace step before they are stored,
                // which matches the Preserve rule declared in the metadata.
                value = WhitespaceUtils.Preserve(value);
                this.m_Id = value;
                // The notification fires after the field is updated, so listeners that read Id see
                // the new value.
                this.NotifyPropertyChanged("Id");
            }
        }
        
        /// <summary>
        /// The third argument names IsValidAlias, which ties this optional attribute to its
        /// presence flag.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String Alias {
            get {
                // Reading an absent attribute throws LtInvalidStateException rather than returning
                // an empty string. Callers should check IsValidAlias first.
                if ((this.m_IsValidAlias == false)) {
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                }
                return this.m_Alias;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                // Any assignment, even of an empty string, marks the attribute as present.
                this.m_IsValidAlias = true;
                this.m_Alias = value;
                this.NotifyPropertyChanged("Alias");
            }
        }
        
        /// <summary>
        /// Acts only when the flag actually changes, and then clears the text. For example, Alias =
        /// "x" followed by IsValidAlias = false makes Alias absent. Setting IsValidAlias = true
        /// afterwards makes Alias read "" rather than "x". Setting the flag to the value it already
        /// has keeps the stored text, and no change notification is raised here.
        /// </summary>
        public bool IsValidAlias {
            get {
                return this.m_IsValidAlias;
            }
            set {
                if ((value != this.m_IsValidAlias)) {
                    this.m_Alias = "";
                    this.m_IsValidAlias = value;
                }
            }
        }
        
        /// <summary>
        /// Same optional-string pattern as Alias: the preserve whitespace step, a validity flag,
        /// and a getter that throws while the flag is false.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String Lang {
            get {
                if ((this.m_IsValidLang == false)) {
                    throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                }
                return this.m_Lang;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidLang = true;
                this.m_Lang = value;
                this.NotifyPropertyChanged("Lang");
            }
        }
        
        /// <summary>
        /// Changing the flag resets Lang to the empty string, so re-enabling it never brings back
        /// an earlier value.
        /// </summary>
        public bool IsValidLang {
            get {
                return this.m_IsValidLang;
            }
            set {
                if ((value != this.m_IsValidLang)) {
                    this.m_Lang = "";
                    this.m_IsValidLang = value;
                }
            }
        }
        
        /// <summary>
        /// Optional string attribute following the same flag rules as Alias.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String Description {
            get {
                if ((this.m_IsValidDescription == false)) {
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }
                return this.m_Description;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = value;
                this.NotifyPropertyChanged("Description");
            }
        }
        
        /// <summary>
        /// A real change to the flag empties Description; setting the same value does nothing.
        /// </summary>
        public bool IsValidDescription {
            get {
                return this.m_IsValidDescription;
            }
            set {
                if ((value != this.m_IsValidDescription)) {
                    this.m_Description = "";
                    this.m_IsValidDescription = value;
                }
            }
        }
        
        /// <summary>
        /// Key is declared with the unsigned 4-byte conversion and the collapse whitespace rule.
        /// The setter has no whitespace step because the value is already a uint.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint Key {
            get {
                if ((this.m_IsValidKey == false)) {
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                }
                return this.m_Key;
            }
            set {
                // Assigning 0 still marks Key present, so the flag, not the number, tells absence
                // from a zero key.
                this.m_IsValidKey = true;
                this.m_Key = value;
                this.NotifyPropertyChanged("Key");
            }
        }
        
        /// <summary>
        /// Worked example: Key = 5 makes IsValidKey true. IsValidKey = false then resets Key to 0
        /// and makes the getter throw. IsValidKey = true afterwards reads 0, not 5.
        /// </summary>
        public bool IsValidKey {
            get {
                return this.m_IsValidKey;
            }
            set {
                if ((value != this.m_IsValidKey)) {
                    this.m_Key = 0U;
                    this.m_IsValidKey = value;
                }
            }
        }
        
        /// <summary>
        /// Optional string attribute with the preserve whitespace rule, handled like Alias.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String MediaFileName {
            get {
                if ((this.m_IsValidMediaFileName == false)) {
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }
                return this.m_MediaFileName;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                this.NotifyPropertyChanged("MediaFileName");
            }
        }
        
        /// <summary>
        /// Changing the flag clears MediaFileName to the empty string.
        /// </summary>
        public bool IsValidMediaFileName {
            get {
                return this.m_IsValidMediaFileName;
            }
            set {
                if ((value != this.m_IsValidMediaFileName)) {
                    this.m_MediaFileName = "";
                    this.m_IsValidMediaFileName = value;
                }
            }
        }
        
        /// <summary>
        /// Width and height each have their own flag, so either can be present without the other.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MediaHeight {
            get {
                if ((this.m_IsValidMediaHeight == false)) {
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }
                return this.m_MediaHeight;
            }
            set {
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                this.NotifyPropertyChanged("MediaHeight");
            }
        }
        
        /// <summary>
        /// Changing this flag resets MediaHeight to 0, as IsValidKey does for Key.
        /// </summary>
        public bool IsValidMediaHeight {
            get {
                return this.m_IsValidMediaHeight;
            }
            set {
                if ((value != this.m_IsValidMediaHeight)) {
                    this.m_MediaHeight = 0U;
                    this.m_IsValidMediaHeight = value;
                }
            }
        }
        
        /// <summary>
        /// Optional unsigned attribute with the same validity rules as MediaHeight.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MediaWidth {
            get {
                if ((this.m_IsValidMediaWidth == false)) {
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }
                return this.m_MediaWidth;
            }
            set {
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                this.NotifyPropertyChanged("MediaWidth");
            }
        }
        
        /// <summary>
        /// A real change to the flag zeroes MediaWidth.
        /// </summary>
        public bool IsValidMediaWidth {
            get {
                return this.m_IsValidMediaWidth;
            }
            set {
                if ((value != this.m_IsValidMediaWidth)) {
                    this.m_MediaWidth = 0U;
                    this.m_IsValidMediaWidth = value;
                }
            }
        }
        
        /// <summary>
        /// Optional child element. Assigning a child renames it to "Keywords" through
        /// SetElementName, whatever name it was built with, and assigning null removes it. The
        /// assigned object itself is stored, not a copy.
        /// </summary>
        [ElementInfoSeqClsOptAttribute("Keywords", "", XmlObjectBase.XmlElementType.Element, typeof(KeywordsType))]
        public KeywordsType Keywords {
            get {
                return this.m_Keywords;
            }
            set {
                if ((value == null)) {
                    this.m_Keywords = null;
                }
                else {
                    this.SetElementName(value, "Keywords");
                    this.m_Keywords = value;
                }
                // The notification fires on both branches, including when the child is cleared.
                this.NotifyPropertyChanged("Keywords");
            }
        }
        
        /// <summary>
        /// Same optional-child pattern as Keywords, with the child renamed to "Roles".
        /// </summary>
        [ElementInfoSeqClsOptAttribute("Roles", "", XmlObjectBase.XmlElementType.Element, typeof(RolesType))]
        public RolesType Roles {
            get {
                return this.m_Roles;
            }
            set {
                if ((value == null)) {
                    this.m_Roles = null;
                }
                else {
                    this.SetElementName(value, "Roles");
                    this.m_Roles = value;
                }
                this.NotifyPropertyChanged("Roles");
            }
        }
        
        /// <summary>
        /// Optional child, renamed to "InstructorProperties" when assigned.
        /// </summary>
        [ElementInfoSeqClsOptAttribute("InstructorProperties", "", XmlObjectBase.XmlElementType.Element, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties {
            get {
                return this.m_InstructorProperties;
            }
            set {
                if ((value == null)) {
                    this.m_InstructorProperties = null;
                }
                else {
                    this.SetElementName(value, "InstructorProperties");
                    this.m_InstructorProperties = value;
                }
                this.NotifyPropertyChanged("InstructorProperties");
            }
        }
        
        /// <summary>
        /// LogMessage and Explanation share the TranslatableStringType class. SetElementName gives
        /// each its own element name, so one class serves both slots.
        /// </summary>
        [ElementInfoSeqClsOptAttribute("LogMessage", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage {
            get {
                return this.m_LogMessage;
            }
            set {
                if ((value == null)) {
                    this.m_LogMessage = null;
                }
                else {
                    this.SetElementName(value, "LogMessage");
                    this.m_LogMessage = value;
                }
                this.NotifyPropertyChanged("LogMessage");
            }
        }
        
        /// <summary>
        /// Optional string attribute handled like Alias.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String FilterTag {
            get {
                if ((this.m_IsValidFilterTag == false)) {
                    throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
                }
                return this.m_FilterTag;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidFilterTag = true;
                this.m_FilterTag = value;
                this.NotifyPropertyChanged("FilterTag");
            }
        }
        
        /// <summary>
        /// Changing the flag empties FilterTag.
        /// </summary>
        public bool IsValidFilterTag {
            get {
                return this.m_IsValidFilterTag;
            }
            set {
                if ((value != this.m_IsValidFilterTag)) {
                    this.m_FilterTag = "";
                    this.m_IsValidFilterTag = value;
                }
            }
        }
        
        /// <summary>
        /// The trailing "false" is the declared default. Init and IsValidAllowReportWithoutValue
        /// fall back to the same value.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool AllowReportWithoutValue {
            get {
                if ((this.m_IsValidAllowReportWithoutValue == false)) {
                    throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                }
                return this.m_AllowReportWithoutValue;
            }
            set {
                this.m_IsValidAllowReportWithoutValue = true;
                this.m_AllowReportWithoutValue = value;
                this.NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }
        
        /// <summary>
        /// The flag starts true, so setting it to false is how the attribute is dropped. A change
        /// in either direction resets the stored value to false.
        /// </summary>
        public bool IsValidAllowReportWithoutValue {
            get {
                return this.m_IsValidAllowReportWithoutValue;
            }
            set {
                if ((value != this.m_IsValidAllowReportWithoutValue)) {
                    this.m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidAllowReportWithoutValue = value;
                }
            }
        }
        
        /// <summary>
        /// Boolean attribute with a declared default of false that starts valid, like
        /// AllowReportWithoutValue.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool ShowAsSimple {
            get {
                if ((this.m_IsValidShowAsSimple == false)) {
                    throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                }
                return this.m_ShowAsSimple;
            }
            set {
                this.m_IsValidShowAsSimple = true;
                this.m_ShowAsSimple = value;
                this.NotifyPropertyChanged("ShowAsSimple");
            }
        }
        
        /// <summary>
        /// A change in either direction resets ShowAsSimple to false.
        /// </summary>
        public bool IsValidShowAsSimple {
            get {
                return this.m_IsValidShowAsSimple;
            }
            set {
                if ((value != this.m_IsValidShowAsSimple)) {
                    this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidShowAsSimple = value;
                }
            }
        }
        
        /// <summary>
        /// Optional string attribute handled like Alias.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Unit", "", "IsValidUnit", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public System.String Unit {
            get {
                if ((this.m_IsValidUnit == false)) {
                    throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                }
                return this.m_Unit;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidUnit = true;
                this.m_Unit = value;
                this.NotifyPropertyChanged("Unit");
            }
        }
        
        /// <summary>
        /// Changing the flag empties Unit.
        /// </summary>
        public bool IsValidUnit {
            get {
                return this.m_IsValidUnit;
            }
            set {
                if ((value != this.m_IsValidUnit)) {
                    this.m_Unit = "";
                    this.m_IsValidUnit = value;
                }
            }
        }
        
        /// <summary>
        /// Optional child, renamed to "UnsetEvent" on assignment and removed by assigning null.
        /// </summary>
        [ElementInfoSeqClsOptAttribute("UnsetEvent", "", XmlObjectBase.XmlElementType.Element, typeof(UnsetEventType))]
        public UnsetEventType UnsetEvent {
            get {
                return this.m_UnsetEvent;
            }
            set {
                if ((value == null)) {
                    this.m_UnsetEvent = null;
                }
                else {
                    this.SetElementName(value, "UnsetEvent");
                    this.m_UnsetEvent = value;
                }
                this.NotifyPropertyChanged("UnsetEvent");
            }
        }
        
        /// <summary>
        /// Boolean attribute with a declared default of false that starts valid.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("AllowMultiple", "", "IsValidAllowMultiple", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool AllowMultiple {
            get {
                if ((this.m_IsValidAllowMultiple == false)) {
                    throw new LtInvalidStateException("The Property AllowMultiple is not valid. Set AllowMultipleValid = true");
                }
                return this.m_AllowMultiple;
            }
            set {
                this.m_IsValidAllowMultiple = true;
                this.m_AllowMultiple = value;
                this.NotifyPropertyChanged("AllowMultiple");
            }
        }
        
        /// <summary>
        /// Setting the flag to false removes AllowMultiple, and any real change resets the value to
        /// false.
        /// </summary>
        public bool IsValidAllowMultiple {
            get {
                return this.m_IsValidAllowMultiple;
            }
            set {
                if ((value != this.m_IsValidAllowMultiple)) {
                    this.m_AllowMultiple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidAllowMultiple = value;
                }
            }
        }
        
        /// <summary>
        /// Read-only: callers add or remove entries on the returned collection rather than
        /// replacing it. Clone relies on every object owning its own collection instance.
        /// </summary>
        [ElementInfoSeqClsColAttribute("EnumValue", "", XmlObjectBase.XmlElementType.Element)]
        public XmlObjectCollection<EnumValueType> EnumValueCol {
            get {
                return this.m_EnumValueCol;
            }
        }
        
        /// <summary>
        /// Optional child, renamed to "Explanation" when assigned.
        /// </summary>
        [ElementInfoSeqClsOptAttribute("Explanation", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType Explanation {
            get {
                return this.m_Explanation;
            }
            set {
                if ((value == null)) {
                    this.m_Explanation = null;
                }
                else {
                    this.SetElementName(value, "Explanation");
                    this.m_Explanation = value;
                }
                this.NotifyPropertyChanged("Explanation");
            }
        }

        /// <summary>
        /// Returns the same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns this object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// One allowed value: the element's text content is the value itself, and two boolean
    /// attributes control view behaviour. It declares no child elements.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EnumValueType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EnumValueType : XmlCommonBase {
        
        
        #region Fields
        /// <summary>
        /// Both flags start true in Init, so the attributes can be read on a fresh entry.
        /// </summary>
        protected Boolean m_IsValidIncludeInView;
        protected Boolean m_IncludeInView;
        protected Boolean m_IsValidPreselectInView;
        protected Boolean m_PreselectInView;
        /// <summary>
        /// Holds the element's text content. It has no validity flag and starts empty.
        /// </summary>
        protected System.String _primitiveValue;
        #endregion
        #region Constructor, Init and Clone
        /// <summary>
        /// EnumValueType
        /// </summary>
        public EnumValueType() {
            this._elementName = "EnumValueType";
            this.Init();
        }
        
        public EnumValueType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// A fresh entry reads as included but not preselected, because IncludeInView starts true
        /// and PreselectInView starts false, both valid.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_IncludeInView = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidIncludeInView = true;
            this.m_PreselectInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidPreselectInView = true;
            this._primitiveValue = "";
        }
        
        /// <summary>
        /// Every field is a value type or a string, so copying the fields gives a complete copy
        /// with nothing shared that can be changed.
        /// </summary>
        public override object Clone() {
            EnumValueType retObj = new EnumValueType(this._elementName);
            retObj.m_IncludeInView = this.m_IncludeInView;
            retObj.m_IsValidIncludeInView = this.m_IsValidIncludeInView;
            retObj.m_PreselectInView = this.m_PreselectInView;
            retObj.m_IsValidPreselectInView = this.m_IsValidPreselectInView;
            retObj._primitiveValue = this._primitiveValue;
            return retObj;
        }

        /// <summary>
        /// TargetNamespace and Namespace return the same string here too.
        /// </summary>
        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// Unlike the other boolean attributes in this file, the declared default is "true".
        /// </summary>
        [AttributeInfoPrimitiveAttribute("IncludeInView", "", "IsValidIncludeInView", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "true")]
        public bool IncludeInView {
            get {
                if ((this.m_IsValidIncludeInView == false)) {
                    throw new LtInvalidStateException("The Property IncludeInView is not valid. Set IncludeInViewValid = true");
                }
                return this.m_IncludeInView;
            }
            set {
                // Assigning either true or false marks the attribute present and raises a
                // notification.
                this.m_IsValidIncludeInView = true;
                this.m_IncludeInView = value;
                this.NotifyPropertyChanged("IncludeInView");
            }
        }
        
        /// <summary>
        /// A flag change resets the value to true, matching the declared default. For example,
        /// IncludeInView = false, then IsValidIncludeInView = false and back to true, reads true.
        /// </summary>
        public bool IsValidIncludeInView {
            get {
                return this.m_IsValidIncludeInView;
            }
            set {
                if ((value != this.m_IsValidIncludeInView)) {
                    this.m_IncludeInView = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidIncludeInView = value;
                }
            }
        }
        
        /// <summary>
        /// Boolean attribute with a declared default of false.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("PreselectInView", "", "IsValidPreselectInView", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool PreselectInView {
            get {
                if ((this.m_IsValidPreselectInView == false)) {
                    throw new LtInvalidStateException("The Property PreselectInView is not valid. Set PreselectInViewValid = true");
                }
                return this.m_PreselectInView;
            }
            set {
                this.m_IsValidPreselectInView = true;
                this.m_PreselectInView = value;
                this.NotifyPropertyChanged("PreselectInView");
            }
        }
        
        /// <summary>
        /// A change in either direction resets PreselectInView to false.
        /// </summary>
        public bool IsValidPreselectInView {
            get {
                return this.m_IsValidPreselectInView;
            }
            set {
                if ((value != this.m_IsValidPreselectInView)) {
                    this.m_PreselectInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidPreselectInView = value;
                }
            }
        }
        
        /// <summary>
        /// The text content is described by PrimitiveValueInfoAttribute rather than an attribute
        /// declaration, so it has no name and no validity flag.
        /// </summary>
        [PrimitiveValueInfoAttribute(Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
        public System.String PrimitiveValue {
            get {
                return this._primitiveValue;
            }
            set {
                // The same preserve whitespace step as the string attributes, applied before
                // storing.
                value = WhitespaceUtils.Preserve(value);
                this._primitiveValue = value;
                this.NotifyPropertyChanged("PrimitiveValue");
            }
        }

        /// <summary>
        /// Same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns this object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
}
#pragma warning restore
