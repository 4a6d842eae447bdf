/*
 * Defines an XML data model for a session log, with a root Log, its LogElements list and
 * individual LogElementType entries. It is built on the LiquidTechnologies runtime: the attributes
 * on each class and property tell that runtime which element or attribute a value maps to, and how
 * to convert it. Optional values pair a stored field with an IsValid flag. Their getters throw
 * LtInvalidStateException while the flag is false, and their setters turn the flag on. Clone
 * methods build a fresh instance through the constructor, so Init runs first, and then deep-copy
 * each child object.
 */
namespace Zalrevel.UnifiedLogLib {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using LiquidTechnologies.Runtime;
    
    /// <summary>
    /// The LDTH header
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, @"Log", @"", true, false, false)]
    public class Log : XmlCommonBase  {
        
        /// <summary>
        /// Validity flag for the optional Version value. The Version getter reads it and throws
        /// while it is false; the Version setter turns it on, and IsValidVersion resets the value
        /// whenever the flag changes.
        /// </summary>
        protected bool m_IsValidVersion;
        
        protected uint m_Version;
        
        protected string m_GeneratedBy;
        
        /// <summary>
        /// One XmlDateTime instance is created in Init and kept for the object's lifetime, because
        /// the SessionDateTime_UTC setter copies into it rather than replacing it.
        /// </summary>
        protected XmlDateTime m_SessionDateTime_UTC;
        
        protected bool m_IsValidDescription;
        
        protected string m_Description;
        
        protected string m_ScenarioName;
        
        protected string m_ScenarioLanguage;
        
        protected bool m_IsValidSessionLanguage;
        
        protected string m_SessionLanguage;
        
        /// <summary>
        /// Mandatory child objects are never null after Init, and their setters reject null.
        /// </summary>
        protected global::Zalrevel.UnifiedLogLib.ParticipantsType m_Instructors;
        
        protected global::Zalrevel.UnifiedLogLib.ParticipantsType m_Students;
        
        protected string m_ManikinUsed;
        
        protected string m_DeviceUsed;
        
        protected global::Zalrevel.UnifiedLogLib.LogElementsType m_LogElements;
        
        /// <summary>
        /// The default constructor names the element "Log", which is the name this object
        /// serializes under when it is the document root.
        /// </summary>
        public Log() {
            this._elementName = @"Log";
            this.Init();
        }
        
        /// <summary>
        /// Lets a parent create this object under another element name. Clone also uses this
        /// constructor so the copy keeps the same element name.
        /// </summary>
        public Log(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Sets every field to its default. Both constructors call it, and Clone relies on it
        /// running before the copied values overwrite these defaults.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            // Converts the text "1" under the collapse whitespace rule, giving 1. This matches the
            // default value "1" in the Version attribute, so a fresh Log already holds a valid
            // Version of 1.
            this.m_Version = global::LiquidTechnologies.Runtime.Conversions.ui4FromString(@"1", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
            this.m_IsValidVersion = true;
            this.m_GeneratedBy = @"";
            // Fixes this instance to the full date-and-time kind. The SessionDateTime_UTC setter
            // later reuses this kind when it copies values in.
            this.m_SessionDateTime_UTC = new XmlDateTime(XmlDateTime.DateType.DateTime);
            this.m_Description = @"";
            // Description and SessionLanguage start out absent, so their getters throw on a fresh
            // Log until a value is assigned.
            this.m_IsValidDescription = false;
            this.m_ScenarioName = @"";
            this.m_ScenarioLanguage = @"";
            this.m_SessionLanguage = @"";
            this.m_IsValidSessionLanguage = false;
            // Mandatory children are created up front with the same element names that their
            // property setters would assign.
            this.m_Instructors = new global::Zalrevel.UnifiedLogLib.ParticipantsType("Instructors");
            this.m_Students = new global::Zalrevel.UnifiedLogLib.ParticipantsType("Students");
            this.m_ManikinUsed = @"";
            this.m_DeviceUsed = @"";
            this.m_LogElements = new global::Zalrevel.UnifiedLogLib.LogElementsType("LogElements");
        }
        
        /// <summary>
        /// Make a copy of this object
        /// </summary>
        public override object Clone() {
            // Init runs inside this constructor call, and every field it sets is then overwritten
            // with this object's values.
            global::Zalrevel.UnifiedLogLib.Log clone = new global::Zalrevel.UnifiedLogLib.Log(_elementName);
            clone.m_Version = this.m_Version;
            clone.m_IsValidVersion = this.m_IsValidVersion;
            clone.m_GeneratedBy = this.m_GeneratedBy;
            // The date is cloned rather than shared because the SessionDateTime_UTC setter changes
            // the instance in place. A shared instance would make an edit on the copy show up on
            // the original.
            clone.m_SessionDateTime_UTC = ((global::LiquidTechnologies.Runtime.XmlDateTime)(this.m_SessionDateTime_UTC.Clone()));
            clone.m_Description = this.m_Description;
            clone.m_IsValidDescription = this.m_IsValidDescription;
            clone.m_ScenarioName = this.m_ScenarioName;
            clone.m_ScenarioLanguage = this.m_ScenarioLanguage;
            clone.m_SessionLanguage = this.m_SessionLanguage;
            clone.m_IsValidSessionLanguage = this.m_IsValidSessionLanguage;
            // Each child object is deep-cloned through its own Clone, and a null child stays null
            // in the copy.
            clone.m_Instructors = null;
            if ((this.m_Instructors != null)) {
                clone.m_Instructors = ((global::Zalrevel.UnifiedLogLib.ParticipantsType)(this.m_Instructors.Clone()));
            }
            else {
                clone.m_Instructors = null;
            }
            clone.m_Students = null;
            if ((this.m_Students != null)) {
                clone.m_Students = ((global::Zalrevel.UnifiedLogLib.ParticipantsType)(this.m_Students.Clone()));
            }
            else {
                clone.m_Students = null;
            }
            clone.m_ManikinUsed = this.m_ManikinUsed;
            clone.m_DeviceUsed = this.m_DeviceUsed;
            clone.m_LogElements = null;
            if ((this.m_LogElements != null)) {
                clone.m_LogElements = ((global::Zalrevel.UnifiedLogLib.LogElementsType)(this.m_LogElements.Clone()));
            }
            else {
                clone.m_LogElements = null;
            }
            return clone;
        }

        /// <summary>
        /// An empty target namespace means the log's elements carry no XML namespace.
        /// </summary>
        protected override string TargetNamespace {
            get {
                return @"";
            }
        }

        /// <summary>
        /// The version of this specification
        /// </summary>
        [AttributeInfoPrimitive(@"Version", @"", @"IsValidVersion", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.collapse, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, @"1")]
        public uint Version {
            get {
                // Reading an absent Version throws instead of returning the stored default, so
                // callers should check IsValidVersion first.
                if ((this.m_IsValidVersion == false)) {
                    throw new LtInvalidStateException(@"The Property Version is not valid. Set VersionValid = true");
                }
                return this.m_Version;
            }
            set {
                // Any assignment makes Version present, even one that stores 1, the default value.
                this.m_IsValidVersion = true;
                this.m_Version = value;
            }
        }
        
        /// <summary>
        /// The version of this specification
        /// </summary>
        public bool IsValidVersion {
            get {
                return this.m_IsValidVersion;
            }
            set {
                // Acts only when the flag actually changes, and in both directions it resets the
                // value to 1. For example, with Version 7 and the flag true, setting
                // IsValidVersion to false stores 1 and marks it absent; setting it back to true
                // leaves 1, not 7.
                if ((value != this.m_IsValidVersion)) {
                    this.m_Version = global::LiquidTechnologies.Runtime.Conversions.ui4FromString(@"1", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidVersion = value;
                }
            }
        }

        /// <summary>
        /// The name of the application that generated this log
        /// </summary>
        [AttributeInfoPrimitive(@"GeneratedBy", @"", Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string GeneratedBy {
            get {
                return this.m_GeneratedBy;
            }
            set {
                // Applies the preserve whitespace rule named in the attribute, so spaces and line
                // breaks are kept as given.
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_GeneratedBy = value;
            }
        }

        /// <summary>
        /// The datetime the session commenced in UTC format.
        /// </summary>
        [AttributeInfoPrimitive(@"SessionDateTime_UTC", @"", Conversions.ConversionType.dateTime, null, WhitespaceUtils.WhitespaceRule.collapse, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public XmlDateTime SessionDateTime_UTC {
            get {
                return this.m_SessionDateTime_UTC;
            }
            set {
                // Copies the incoming value into the existing instance and keeps the kind chosen
                // in Init. Any reference a caller got from the getter therefore sees the new date.
                this.m_SessionDateTime_UTC.SetDateTime(value, m_SessionDateTime_UTC.Type);
            }
        }

        /// <summary>
        /// The human readable description of this log. Typically the scenario name that was played
        /// </summary>
        [ElementInfoSeqPrimOpt(@"Description", @"", @"IsValidDescription", null, Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string Description {
            get {
                // Description is absent by default, so this throws on a new Log until either the
                // property is assigned or IsValidDescription is set to true.
                if ((this.m_IsValidDescription == false)) {
                    throw new LtInvalidStateException(@"The Property Description is not valid. Set DescriptionValid = true");
                }
                return this.m_Description;
            }
            set {
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = value;
            }
        }
        
        /// <summary>
        /// The human readable description of this log. Typically the scenario name that was played
        /// </summary>
        public bool IsValidDescription {
            get {
                return this.m_IsValidDescription;
            }
            set {
                // Whenever the flag changes, the text is cleared to an empty string. Setting the
                // flag to true therefore makes Description present but empty.
                if ((value != this.m_IsValidDescription)) {
                    this.m_Description = @"";
                    this.m_IsValidDescription = value;
                }
            }
        }

        /// <summary>
        /// The name of the scenario, independent of language
        /// </summary>
        [ElementInfoSeqPrimMnd(@"ScenarioName", @"", null, Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string ScenarioName {
            // ScenarioName is mandatory, so it has no validity flag and defaults to an empty
            // string.
            get {
                return this.m_ScenarioName;
            }
            set {
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_ScenarioName = value;
            }
        }

        /// <summary>
        /// The language for this scenario. A culture code.
        /// </summary>
        [ElementInfoSeqPrimMnd(@"ScenarioLanguage", @"", null, Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string ScenarioLanguage {
            get {
                return this.m_ScenarioLanguage;
            }
            set {
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_ScenarioLanguage = value;
            }
        }

        /// <summary>
        /// The language in use for the session. If it is the same as the scenario language this can be omitted
        /// </summary>
        [ElementInfoSeqPrimOpt(@"SessionLanguage", @"", @"IsValidSessionLanguage", null, Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string SessionLanguage {
            get {
                // SessionLanguage follows the same optional pattern as Description: it throws
                // while absent, assigning it makes it present, and toggling the flag clears it.
                if ((this.m_IsValidSessionLanguage == false)) {
                    throw new LtInvalidStateException(@"The Property SessionLanguage is not valid. Set SessionLanguageValid = true");
                }
                return this.m_SessionLanguage;
            }
            set {
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_IsValidSessionLanguage = true;
                this.m_SessionLanguage = value;
            }
        }
        
        /// <summary>
        /// The language in use for the session. If it is the same as the scenario language this can be omitted
        /// </summary>
        public bool IsValidSessionLanguage {
            get {
                return this.m_IsValidSessionLanguage;
            }
            set {
                if ((value != this.m_IsValidSessionLanguage)) {
                    this.m_SessionLanguage = @"";
                    this.m_IsValidSessionLanguage = value;
                }
            }
        }

        
        /// <summary>
        /// The instructors for this session
        /// </summary>
        [ElementInfoSeqClsMnd(@"Instructors", @"", XmlObjectBase.XmlElementType.Element, typeof(global::Zalrevel.UnifiedLogLib.ParticipantsType), false)]
        public global::Zalrevel.UnifiedLogLib.ParticipantsType Instructors {
            get {
                return this.m_Instructors;
            }
            set {
                // Null is rejected. A non-null value is renamed to Instructors, so it serializes
                // under that element even if it was constructed with another name.
                this.Throw_IfPropertyIsNull(value, @"Instructors");
                if ((value != null)) {
                    this.SetElementName(value, @"Instructors");
                }
                this.m_Instructors = value;
            }
        }
        
        /// <summary>
        /// The students for this session
        /// </summary>
        [ElementInfoSeqClsMnd(@"Students", @"", XmlObjectBase.XmlElementType.Element, typeof(global::Zalrevel.UnifiedLogLib.ParticipantsType), false)]
        public global::Zalrevel.UnifiedLogLib.ParticipantsType Students {
            get {
                return this.m_Students;
            }
            set {
                // Follows the same rule as Instructors: null is rejected, and the value is renamed
                // to Students before it is stored.
                this.Throw_IfPropertyIsNull(value, @"Students");
                if ((value != null)) {
                    this.SetElementName(value, @"Students");
                }
                this.m_Students = value;
            }
        }

        /// <summary>
        /// The human readable name of the Manikin model used
        /// </summary>
        [ElementInfoSeqPrimMnd(@"ManikinUsed", @"", null, Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string ManikinUsed {
            get {
                return this.m_ManikinUsed;
            }
            set {
                // ManikinUsed and DeviceUsed are mandatory strings with no validity flag, and
                // their whitespace is kept as given.
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_ManikinUsed = value;
            }
        }

        /// <summary>
        /// The human readable name of the device the application was running on
        /// </summary>
        [ElementInfoSeqPrimMnd(@"DeviceUsed", @"", null, Conversions.ConversionType.astring, null, WhitespaceUtils.WhitespaceRule.preserve, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public string DeviceUsed {
            get {
                return this.m_DeviceUsed;
            }
            set {
                value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_DeviceUsed = value;
            }
        }
        
        /// <summary>
        /// All the log elements in the file
        /// </summary>
        [ElementInfoSeqClsMnd(@"LogElements", @"", XmlObjectBase.XmlElementType.Element, typeof(global::Zalrevel.UnifiedLogLib.LogElementsType), false)]
        public global::Zalrevel.UnifiedLogLib.LogElementsType LogElements {
            get {
                return this.m_LogElements;
            }
            set {
                // LogElements cannot be set to null. The assigned object is renamed to LogElements
                // so the serializer writes it under that element.
                this.Throw_IfPropertyIsNull(value, @"LogElements");
                if ((value != null)) {
                    this.SetElementName(value, @"LogElements");
                }
                this.m_LogElements = value;
            }
        }

        /// <summary>
        /// Reports an empty XML namespace, which matches TargetNamespace.
        /// </summary>
        public override string Namespace {
            get {
                return "";
            }
        }
        
        /// <summary>
        /// Returns the object itself as the base that the runtime works with.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
    
    
    /// <summary>
    /// Wraps the repeated LogElement entries of a log in a single container element.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, @"LogElementsType", @"", true, false, false)]
    public class LogElementsType : XmlCommonBase  {
        
        /// <summary>
        /// Holds the entries in order. Init creates it, and it is never replaced afterwards.
        /// </summary>
        protected XmlObjectCollection<global::Zalrevel.UnifiedLogLib.LogElementType> m_LogElementCol;
        
        public LogElementsType() {
            this._elementName = "LogElementsType";
            this.Init();
        }
        
        public LogElementsType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            // Each item in the collection is read and written under the element name LogElement.
            this.m_LogElementCol = new XmlObjectCollection<global::Zalrevel.UnifiedLogLib.LogElementType>(@"LogElement", @"", 0, -1, false);
        }
        
        /// <summary>
        /// Make a copy of this object
        /// </summary>
        public override object Clone() {
            // The new instance's Init gives it an empty collection. Each item is then cloned and
            // appended, so the copy keeps the original order and shares no entries with it.
            global::Zalrevel.UnifiedLogLib.LogElementsType clone = new global::Zalrevel.UnifiedLogLib.LogElementsType(_elementName);

            foreach(LogElementType item in m_LogElementCol) {
                clone.m_LogElementCol.Add(((LogElementType)(item.Clone())));
            }
            return clone;
        }

        protected override string TargetNamespace {
            get {
                return @"";
            }
        }

        /// <summary>
        /// No setter exists, so callers change the entries by adding to or removing from this
        /// collection in place.
        /// </summary>
        [ElementInfoSeqClsCol(@"LogElement", @"", XmlObjectBase.XmlElementType.Element)]
        public XmlObjectCollection<global::Zalrevel.UnifiedLogLib.LogElementType> LogElementCol {
            get {
                return this.m_LogElementCol;
            }
        }

        public override string Namespace {
            get {
                return "";
            }
        }
        
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
    
    
    /// <summary>
    /// A single log entry: identifying attributes, an optional debrief comment, the logged item,
    /// and optionally the entry it replaced.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, @"LogElementType", @"", true, false, false)]
    public class LogElementType : XmlCommonBase  {
        
        /// <summary>
        /// Id and When_msec are plain values with no validity flag and default to 0.
        /// </summary>
        protected int m_Id;
        
        protected int m_When_msec;
        
        protected bool m_IsValidTimestamp;
        
        protected long m_Timestamp;
        
        /// <summary>
        /// Starts as ORIGINAL. It is written as text through the converters named in its attribute
        /// on Enumerations.
        /// </summary>
        protected Enumerations.EditStatusEnum m_EditStatus;
        
        protected bool m_IsValidLevel;
        
        protected int m_Level;
        
        protected global::Zalrevel.UnifiedLogLib.TranslatableStringType m_DebriefComment;
        
        protected global::Zalrevel.UnifiedLogLib.AnyLogItemType m_LogItem;
        
        /// <summary>
        /// Has the same type as its owner, so an edited entry can nest the entry it replaced, and
        /// that entry can nest another in turn.
        /// </summary>
        protected global::Zalrevel.UnifiedLogLib.LogElementType m_OriginalLogElement;
        
        public LogElementType() {
            this._elementName = "LogElementType";
            this.Init();
        }
        
        public LogElementType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_Id = 0;
            this.m_When_msec = 0;
            this.m_Timestamp = 0;
            this.m_IsValidTimestamp = false;
            this.m_EditStatus = Enumerations.EditStatusEnum.ORIGINAL;
            // Level starts present with the value 1, which matches the attribute default "1".
            // Timestamp, by contrast, starts absent.
            this.m_Level = global::LiquidTechnologies.Runtime.Conversions.i4FromString(@"1", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
            this.m_IsValidLevel = true;
            this.m_DebriefComment = null;
            // LogItem is created up front because it is mandatory, while DebriefComment and
            // OriginalLogElement stay null until they are assigned.
            this.m_LogItem = new global::Zalrevel.UnifiedLogLib.AnyLogItemType("LogItem");
            this.m_OriginalLogElement = null;
        }
        
        /// <summary>
        /// Make a copy of this object
        /// </summary>
        public override object Clone() {
            // Init runs inside this constructor, and every field it set is then replaced with this
            // entry's values.
            global::Zalrevel.UnifiedLogLib.LogElementType clone = new global::Zalrevel.UnifiedLogLib.LogElementType(_elementName);
            clone.m_Id = this.m_Id;
            clone.m_When_msec = this.m_When_msec;
            clone.m_Timestamp = this.m_Timestamp;
            clone.m_IsValidTimestamp = this.m_IsValidTimestamp;
            clone.m_EditStatus = this.m_EditStatus;
            clone.m_Level = this.m_Level;
            clone.m_IsValidLevel = this.m_IsValidLevel;
            clone.m_DebriefComment = null;
            if ((this.m_DebriefComment != null)) {
                clone.m_DebriefComment = ((global::Zalrevel.UnifiedLogLib.TranslatableStringType)(this.m_DebriefComment.Clone()));
            }
            else {
                clone.m_DebriefComment = null;
            }
            clone.m_LogItem = null;
            if ((this.m_LogItem != null)) {
                clone.m_LogItem = ((global::Zalrevel.UnifiedLogLib.AnyLogItemType)(this.m_LogItem.Clone()));
            }
            else {
                clone.m_LogItem = null;
            }
            clone.m_OriginalLogElement = null;
            if ((this.m_OriginalLogElement != null)) {
                // The clone is recursive, so the whole chain of nested original entries is copied.
                clone.m_OriginalLogElement = ((global::Zalrevel.UnifiedLogLib.LogElementType)(this.m_OriginalLogElement.Clone()));
            }
            else {
                clone.m_OriginalLogElement = null;
            }
            return clone;
        }

        protected override string TargetNamespace {
            get {
                return @"";
            }
        }

        /// <summary>
        /// A unique ID for this log item. Needed for corrections
        /// </summary>
        [AttributeInfoPrimitive(@"Id", @"", Conversions.ConversionType.i4, null, WhitespaceUtils.WhitespaceRule.collapse, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public int Id {
            get {
                return this.m_Id;
            }
            set {
                this.m_Id = value;
            }
        }

        /// <summary>
        /// The time in millisec since session began when this log item should have occurred
        /// </summary>
        [AttributeInfoPrimitive(@"When_msec", @"", Conversions.ConversionType.i4, null, WhitespaceUtils.WhitespaceRule.collapse, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public int When_msec {
            get {
                return this.m_When_msec;
            }
            set {
                this.m_When_msec = value;
            }
        }

        /// <summary>
        /// An optional timestamp for when this broadcast was received from the device. 
        /// </summary>
        [AttributeInfoPrimitive(@"Timestamp", @"", @"IsValidTimestamp", Conversions.ConversionType.i8, null, WhitespaceUtils.WhitespaceRule.collapse, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, null)]
        public long Timestamp {
            get {
                // Timestamp is absent by default, so reading it on a new entry throws until a
                // value is assigned.
                if ((this.m_IsValidTimestamp == false)) {
                    throw new LtInvalidStateException(@"The Property Timestamp is not valid. Set TimestampValid = true");
                }
                return this.m_Timestamp;
            }
            set {
                this.m_IsValidTimestamp = true;
                this.m_Timestamp = value;
            }
        }
        
        /// <summary>
        /// An optional timestamp for when this broadcast was received from the device. 
        /// </summary>
        public bool IsValidTimestamp {
            get {
                return this.m_IsValidTimestamp;
            }
            set {
                // Whenever the flag changes, the value is reset to 0, so turning the flag on
                // exposes 0 rather than an earlier timestamp.
                if ((value != this.m_IsValidTimestamp)) {
                    this.m_Timestamp = 0;
                    this.m_IsValidTimestamp = value;
                }
            }
        }

        /// <summary>
        /// For edited or deleted log Elements, how it has been edited
        /// </summary>
        [AttributeInfoEnum(@"EditStatus", @"", typeof(Enumerations), @"EditStatusEnumFromString", @"EditStatusEnumToString", null)]
        public Enumerations.EditStatusEnum EditStatus {
            get {
                return this.m_EditStatus;
            }
            set {
                this.m_EditStatus = value;
            }
        }

        /// <summary>
        /// minimum level of importance of this log element, a critical instruction would have level 2 where most would be level 1. At runtime anything below a global threshold can be filtered out. Default level is 1
        /// </summary>
        [AttributeInfoPrimitive(@"Level", @"", @"IsValidLevel", Conversions.ConversionType.i4, null, WhitespaceUtils.WhitespaceRule.collapse, @"", -1, -1, @"", @"", @"", @"", -1, -1, -1, @"1")]
        public int Level {
            get {
                // Level is present by default, so this throws only after IsValidLevel has been set
                // to false.
                if ((this.m_IsValidLevel == false)) {
                    throw new LtInvalidStateException(@"The Property Level is not valid. Set LevelValid = true");
                }
                return this.m_Level;
            }
            set {
                this.m_IsValidLevel = true;
                this.m_Level = value;
            }
        }
        
        /// <summary>
        /// minimum level of importance of this log element, a critical instruction would have level 2 where most would be level 1. At runtime anything below a global threshold can be filtered out. Default level is 1
        /// </summary>
        public bool IsValidLevel {
            get {
                return this.m_IsValidLevel;
            }
            set {
                // Resets the value to 1 on any change of the flag. For example, with Level 3,
                // setting IsValidLevel to false stores 1 and makes Level throw; assigning Level 5
                // afterwards makes it present again with 5.
                if ((value != this.m_IsValidLevel)) {
                    this.m_Level = global::LiquidTechnologies.Runtime.Conversions.i4FromString(@"1", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidLevel = value;
                }
            }
        }

        
        /// <summary>
        /// A comment associated with this event
        /// </summary>
        [ElementInfoSeqClsOpt(@"DebriefComment", @"", XmlObjectBase.XmlElementType.Element, typeof(global::Zalrevel.UnifiedLogLib.TranslatableStringType))]
        public global::Zalrevel.UnifiedLogLib.TranslatableStringType DebriefComment {
            get {
                return this.m_DebriefComment;
            }
            set {
                // The debrief comment is optional, so null clears it. A non-null value is renamed
                // to DebriefComment before it is stored.
                if ((value == null)) {
                    this.m_DebriefComment = null;
                }
                else {
                    this.SetElementName(value, @"DebriefComment");
                    this.m_DebriefComment = value;
                }
            }
        }
        
        /// <summary>
        /// A choice of possible log elements
        /// </summary>
        [ElementInfoSeqClsMnd(@"LogItem", @"", XmlObjectBase.XmlElementType.Element, typeof(global::Zalrevel.UnifiedLogLib.AnyLogItemType), false)]
        public global::Zalrevel.UnifiedLogLib.AnyLogItemType LogItem {
            get {
                return this.m_LogItem;
            }
            set {
                // LogItem is mandatory: null is rejected, and the value is renamed to LogItem.
                this.Throw_IfPropertyIsNull(value, @"LogItem");
                if ((value != null)) {
                    this.SetElementName(value, @"LogItem");
                }
                this.m_LogItem = value;
            }
        }
        
        /// <summary>
        /// The ORIGINAL logElement that has been deleted or edited. The Log will only have the latest version of this log item, which is often not enough context for a debrief.
        /// </summary>
        [ElementInfoSeqClsOpt(@"OriginalLogElement", @"", XmlObjectBase.XmlElementType.Element, typeof(global::Zalrevel.UnifiedLogLib.LogElementType))]
        public global::Zalrevel.UnifiedLogLib.LogElementType OriginalLogElement {
            get {
                return this.m_OriginalLogElement;
            }
            set {
                // Null removes the nested original entry. Any other value is renamed to
                // OriginalLogElement so it serializes under that element.
                if ((value == null)) {
                    this.m_OriginalLogElement = null;
                }
                else {
                    this.SetElementName(value, @"OriginalLogElement");
                    this.m_OriginalLogElement = value;
                }
            }
        }

        /// <summary>
        /// As in the other classes, the entry has no XML namespace.
        /// </summary>
        public override string Namespace {
            get {
                return "";
            }
        }
        
        /// <summary>
        /// Returns the object itself as the base for the runtime.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
}
