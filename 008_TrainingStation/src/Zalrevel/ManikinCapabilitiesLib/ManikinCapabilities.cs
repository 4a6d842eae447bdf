/*
 * Models a capabilities document in memory, with one class per XML element type and every class
 * bound to a single namespace. ManikinCapabilities is the root: it carries SchemaVersion and
 * DataVersion attributes, a list of ManikinGroupType entries, and optional weights, responses,
 * sensors and events sections, while EventType, the two settings types and
 * ManikinsType/ManikinType describe nested content. Every class follows the same life cycle: a
 * constructor stores the element name, then Init resets every field, so fields hold defaults
 * before any property is read. Clone builds a fresh instance through the element-name constructor
 * and copies into it, calling Clone on child objects and refilling collections entry by entry.
 * Setters for child objects pass the child to SetElementName, value-type attributes pair with a
 * validity flag whose getter throws while unset, and every Init writes 0 to the static
 * Registration.iRegistrationIndicator that all instances share.
 */
using LiquidTechnologies.Runtime;
using System;
using System.IO.Compression;

namespace Zalrevel.ManikinCapabilitiesLib
{
/// <summary>
/// EventType describes one event: string Id and Type attributes, an optional IsNegatedEvent flag,
/// an optional Platforms child and a list of TriggeredAlsoBySensorId strings, declared as a
/// sequence element named EventType.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EventType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class EventType : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    /// <summary>
    /// Id and Type start as empty strings from Init.
    /// </summary>
    protected String m_Id;
    protected String m_Type;
    /// <summary>
    /// A bool cannot express absence, so this flag records whether IsNegatedEvent has a value; Init
    /// sets it to false.
    /// </summary>
    protected Boolean m_IsValidIsNegatedEvent;
    protected Boolean m_IsNegatedEvent;
    /// <summary>
    /// Optional child; Init leaves it null, and null stands for no Platforms element.
    /// </summary>
    protected PlatformsType m_Platforms;
    /// <summary>
    /// Created in Init and exposed only through a getter, so callers edit its contents rather than
    /// replacing it.
    /// </summary>
    protected global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> m_TriggeredAlsoBySensorId;
    /// <summary>Initialises a new instance of the EventType class.</summary>
    public EventType() {
        // The default constructor uses the type's own name as element name; a parent's setter may
        // later pass the object to SetElementName.
        this._elementName = "EventType";
        this.Init();
    }
    /// <summary>Initialises a new instance of the EventType class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public EventType(String elementName) {
        // The element name is stored before Init, and Clone uses this constructor so the copy
        // keeps the source's element name.
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        // Each Init in this file writes 0 to this static member, which every instance shares.
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        this.m_Id = "";
        this.m_Type = "";
        this.m_IsNegatedEvent = default(Boolean);
        this.m_IsValidIsNegatedEvent = false;
        this.m_Platforms = null;
        // Bound to the TriggeredAlsoBySensorId element, holding strings under the Preserve
        // whitespace rule; it gets 0 and -1 where OptionalEnumValueCol gets 1 and -1.
        this.m_TriggeredAlsoBySensorId = new global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string>("TriggeredAlsoBySensorId", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, 0, -1, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
    }
    public override object Clone() {
        // The element-name constructor runs Init, so the new item starts with an empty
        // TriggeredAlsoBySensorId collection before the loop below fills it.
        EventType item = new EventType(this._elementName);
        item.m_Id = this.m_Id;
        item.m_Type = this.m_Type;
        // Copies the value and its validity flag field by field, bypassing the property setter,
        // which would force the flag to true even when the source had no value.
        item.m_IsNegatedEvent = this.m_IsNegatedEvent;
        item.m_IsValidIsNegatedEvent = this.m_IsValidIsNegatedEvent;
        // Starts the copy at null so a source without Platforms gives a copy without it; otherwise
        // the child's own Clone result is stored instead of the source reference.
        item.m_Platforms = null;
        if ((this.m_Platforms != null))
        {
            item.m_Platforms = ((PlatformsType)(this.m_Platforms).Clone());
        }
        // Strings are immutable, so adding each reference is enough; entries arrive in the source
        // collection's enumeration order.
        foreach (String a in this.m_TriggeredAlsoBySensorId){
            item.m_TriggeredAlsoBySensorId.Add(a);
        }
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    /// <summary>
    /// Binds Id to the XML attribute Id as a string, under the same Preserve rule the setter
    /// applies.
    /// </summary>
    [AttributeInfoPrimitive("Id", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Id
    {
        get
        {
            return this.m_Id;
        }
        set
        {
            // The incoming value goes through WhitespaceUtils.Preserve before it is stored.
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_Id = value;
        }
    }
    [AttributeInfoPrimitive("Type", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Type
    {
        get
        {
            return this.m_Type;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_Type = value;
        }
    }
    /// <summary>
    /// Unlike Id and Type, this attribute names IsValidIsNegatedEvent as its validity flag and uses
    /// the Collapse whitespace rule for the boolean conversion.
    /// </summary>
    [AttributeInfoPrimitive("IsNegatedEvent", "", "IsValidIsNegatedEvent", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_boolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public Boolean IsNegatedEvent
    {
        get
        {
            // Reading before any value is set throws LtInvalidStateException instead of returning
            // false; check IsValidIsNegatedEvent first when the attribute may be absent.
            if ((this.m_IsValidIsNegatedEvent == false))
            {
                throw new LtInvalidStateException("The Property IsNegatedEvent is not valid. Set IsNegatedEventValid = true");
            }
            return this.m_IsNegatedEvent;
        }
        set
        {
            // Assigning any value, false included, marks the attribute present.
            this.m_IsValidIsNegatedEvent = true;
            this.m_IsNegatedEvent = value;
        }
    }
    /// <summary>
    /// Controls whether IsNegatedEvent is present. Example: after IsNegatedEvent = true the flag is
    /// true; setting this to false clears the stored value to false and makes the getter throw;
    /// setting it back to true then reads false, not the earlier true.
    /// </summary>
    public Boolean IsValidIsNegatedEvent
    {
        get
        {
            return this.m_IsValidIsNegatedEvent;
        }
        set
        {
            // Only a real change resets the value, so assigning true while already true keeps a
            // stored true intact.
            if ((value != this.m_IsValidIsNegatedEvent))
            {
                this.m_IsNegatedEvent = default(Boolean);
                this.m_IsValidIsNegatedEvent = value;
            }
        }
    }
    /// <summary>
    /// Binds Platforms as an optional child element of class PlatformsType within the sequence.
    /// </summary>
    [ElementInfoSeqClsOpt("Platforms", "", XmlObjectBase.XmlElementType.Element, typeof(PlatformsType))]
    public PlatformsType Platforms
    {
        get
        {
            return this.m_Platforms;
        }
        set
        {
            // Null clears the child and returns early, so SetElementName is never called with
            // null.
            if ((value == null))
            {
                this.m_Platforms = null;
                return;
            }
            // Passes the object to SetElementName with "Platforms" and then stores that same
            // object, not a copy, so later changes made through the caller's reference show up
            // here.
            this.SetElementName(value, "Platforms");
            this.m_Platforms = value;
        }
    }
    /// <summary>
    /// Get-only: entries are added to the collection returned here.
    /// </summary>
    [ElementInfoSeqPrimCol("TriggeredAlsoBySensorId", "")]
    public global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> TriggeredAlsoBySensorId
    {
        get
        {
            return this.m_TriggeredAlsoBySensorId;
        }
    }
    /// <summary>
    /// Returns the same namespace string as TargetNamespace and the class attribute; keep all three
    /// in step.
    /// </summary>
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    /// <summary>
    /// Returns the instance itself.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}
/// <summary>
/// Root element type: SchemaVersion (unsigned, default 3) and DataVersion attributes, a
/// ManikinGroup list, then optional ManikinWeights, Responses, Sensors and Events children.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ManikinCapabilities", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class ManikinCapabilities : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    /// <summary>
    /// Unlike the IsNegatedEvent flag, this one starts true because Init assigns a default number.
    /// </summary>
    protected Boolean m_IsValidSchemaVersion;
    protected uint m_SchemaVersion;
    protected string m_DataVersion;
    /// <summary>
    /// Non-null after Init; Clone copies its entries one clone at a time.
    /// </summary>
    protected global::Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinGroupType> m_ManikinGroupCol;
    protected ManikinWeightsType m_ManikinWeights;
    protected ResponsesType m_Responses;
    protected SensorsType m_Sensors;
    protected EventsType m_Events;
    /// <summary>Initialises a new instance of the ManikinCapabilities class.</summary>
    public ManikinCapabilities() {
        this._elementName = "ManikinCapabilities";
        this.Init();
    }
    /// <summary>Initialises a new instance of the ManikinCapabilities class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public ManikinCapabilities(String elementName) {
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        // Converts the text "3" through ui4FromString under the Collapse rule, so a fresh root
        // reports SchemaVersion 3 without any assignment.
        this.m_SchemaVersion = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("3", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
        this.m_IsValidSchemaVersion = true;
        this.m_DataVersion = "";
        // Bound to the ManikinGroup element with 0 and -1, as in ManikinsType's collection; it
        // starts empty.
        this.m_ManikinGroupCol = new global::Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinGroupType>("ManikinGroup", "", 0, -1, false);
        this.m_ManikinWeights = null;
        this.m_Responses = null;
        this.m_Sensors = null;
        this.m_Events = null;
    }
    public override object Clone() {
        // The constructor runs Init, so the copy starts with SchemaVersion 3 and an empty group
        // list before the source values overwrite them.
        ManikinCapabilities item = new ManikinCapabilities(this._elementName);
        item.m_SchemaVersion = this.m_SchemaVersion;
        item.m_IsValidSchemaVersion = this.m_IsValidSchemaVersion;
        item.m_DataVersion = this.m_DataVersion;
        // Each group is cloned, so the copy holds the clones rather than the source's group
        // objects.
        foreach (ManikinGroupType a in this.m_ManikinGroupCol){
            item.m_ManikinGroupCol.Add(((ManikinGroupType)(a.Clone())));
        }
        // Every optional section follows the same pattern: null in the copy when null in the
        // source, otherwise the result of the source child's Clone.
        item.m_ManikinWeights = null;
        if ((this.m_ManikinWeights != null))
        {
            item.m_ManikinWeights = ((ManikinWeightsType)(this.m_ManikinWeights).Clone());
        }
        item.m_Responses = null;
        if ((this.m_Responses != null))
        {
            item.m_Responses = ((ResponsesType)(this.m_Responses).Clone());
        }
        item.m_Sensors = null;
        if ((this.m_Sensors != null))
        {
            item.m_Sensors = ((SensorsType)(this.m_Sensors).Clone());
        }
        item.m_Events = null;
        if ((this.m_Events != null))
        {
            item.m_Events = ((EventsType)(this.m_Events).Clone());
        }
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    /// <summary>
    /// The final "3" in this attribute is the same text Init and IsValidSchemaVersion convert;
    /// change all three together if the default changes.
    /// </summary>
    [AttributeInfoPrimitive("SchemaVersion", "", "IsValidSchemaVersion", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_unsignedInt, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "3")]
    public uint SchemaVersion
    {
        get
        {
            // Throws only after IsValidSchemaVersion has been set to false, since Init starts with
            // the flag true.
            if ((this.m_IsValidSchemaVersion == false))
            {
                throw new LtInvalidStateException("The Property SchemaVersion is not valid. Set SchemaVersionValid = true");
            }
            return this.m_SchemaVersion;
        }
        set
        {
            this.m_IsValidSchemaVersion = true;
            this.m_SchemaVersion = value;
        }
    }
    /// <summary>
    /// A change of flag restores the stored number to 3, not 0. Example: SchemaVersion = 5, then
    /// IsValidSchemaVersion = false stores 3 and makes the getter throw; setting it true again
    /// reads 3, not 5.
    /// </summary>
    public Boolean IsValidSchemaVersion
    {
        get
        {
            return this.m_IsValidSchemaVersion;
        }
        set
        {
            // As with IsValidIsNegatedEvent, assigning the current flag value changes nothing.
            if ((value != this.m_IsValidSchemaVersion))
            {
                this.m_SchemaVersion = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("3", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
                this.m_IsValidSchemaVersion = value;
            }
        }
    }
    [AttributeInfoPrimitive("DataVersion", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string DataVersion
    {
        get
        {
            return this.m_DataVersion;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_DataVersion = value;
        }
    }
    /// <summary>
    /// Binds ManikinGroup as a repeated child element of class type; get-only, so groups are added
    /// to the returned collection.
    /// </summary>
    [ElementInfoSeqClsCol("ManikinGroup", "", XmlObjectBase.XmlElementType.Element)]
    public global::Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinGroupType> ManikinGroupCol
    {
        get
        {
            return this.m_ManikinGroupCol;
        }
    }
    [ElementInfoSeqClsOpt("ManikinWeights", "", XmlObjectBase.XmlElementType.Element, typeof(ManikinWeightsType))]
    public ManikinWeightsType ManikinWeights
    {
        get
        {
            return this.m_ManikinWeights;
        }
        set
        {
            if ((value == null))
            {
                this.m_ManikinWeights = null;
                return;
            }
            // Same pattern as Platforms: a non-null object goes to SetElementName with
            // "ManikinWeights" and is stored by reference.
            this.SetElementName(value, "ManikinWeights");
            this.m_ManikinWeights = value;
        }
    }
    [ElementInfoSeqClsOpt("Responses", "", XmlObjectBase.XmlElementType.Element, typeof(ResponsesType))]
    public ResponsesType Responses
    {
        get
        {
            return this.m_Responses;
        }
        set
        {
            if ((value == null))
            {
                this.m_Responses = null;
                return;
            }
            this.SetElementName(value, "Responses");
            this.m_Responses = value;
        }
    }
    /// <summary>
    /// Sensors follows the same null-or-SetElementName pattern as ManikinWeights and Responses, and
    /// so does Events below.
    /// </summary>
    [ElementInfoSeqClsOpt("Sensors", "", XmlObjectBase.XmlElementType.Element, typeof(SensorsType))]
    public SensorsType Sensors
    {
        get
        {
            return this.m_Sensors;
        }
        set
        {
            if ((value == null))
            {
                this.m_Sensors = null;
                return;
            }
            this.SetElementName(value, "Sensors");
            this.m_Sensors = value;
        }
    }
    [ElementInfoSeqClsOpt("Events", "", XmlObjectBase.XmlElementType.Element, typeof(EventsType))]
    public EventsType Events
    {
        get
        {
            return this.m_Events;
        }
        set
        {
            if ((value == null))
            {
                this.m_Events = null;
                return;
            }
            this.SetElementName(value, "Events");
            this.m_Events = value;
        }
    }
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}
/// <summary>
/// ManikinGroupType holds a Name attribute and a list of ManikinNameEnum values written as Manikin
/// elements.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ManikinGroupType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class ManikinGroupType : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    protected string m_Name;
    /// <summary>
    /// Holds enum values rather than objects, so Clone copies them directly.
    /// </summary>
    protected global::Zalrevel.ManikinCapabilities.XmlEnumTypeCollection<Enumerations.ManikinNameEnum> m_ManikinCol;
    /// <summary>Initialises a new instance of the ManikinGroupType class.</summary>
    public ManikinGroupType() {
        this._elementName = "ManikinGroupType";
        this.Init();
    }
    /// <summary>Initialises a new instance of the ManikinGroupType class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public ManikinGroupType(String elementName) {
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        this.m_Name = "";
        // The converter type Enumerations and the method names ManikinNameEnumFromString and
        // ManikinNameEnumToString are passed as strings, which the compiler does not check;
        // renaming those methods must be matched here. This collection gets 1 and -1 where
        // ManikinGroupCol gets 0 and -1.
        this.m_ManikinCol = new global::Zalrevel.ManikinCapabilities.XmlEnumTypeCollection<Enumerations.ManikinNameEnum>("Manikin", "", 1, -1, typeof(Enumerations), "ManikinNameEnumFromString", "ManikinNameEnumToString");
    }
    public override object Clone() {
        ManikinGroupType item = new ManikinGroupType(this._elementName);
        item.m_Name = this.m_Name;
        // Enum values are value types, so adding each one copies it.
        foreach (Enumerations.ManikinNameEnum a in this.m_ManikinCol){
            item.m_ManikinCol.Add(a);
        }
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    [AttributeInfoPrimitive("Name", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Name
    {
        get
        {
            return this.m_Name;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_Name = value;
        }
    }
    [ElementInfoSeqEnumCol("Manikin", "")]
    public global::Zalrevel.ManikinCapabilities.XmlEnumTypeCollection<Enumerations.ManikinNameEnum> ManikinCol
    {
        get
        {
            return this.m_ManikinCol;
        }
    }
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}
/// <summary>
/// ManikinOptionalSettingsType holds a Manikin string attribute and three string lists written as
/// OptionalEnumValue, FeatureName and NotFeatureName elements.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ManikinOptionalSettingsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class ManikinOptionalSettingsType : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    protected String m_Manikin;
    protected global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> m_OptionalEnumValueCol;
    protected global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> m_FeatureNameCol;
    protected global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> m_NotFeatureNameCol;
    /// <summary>Initialises a new instance of the ManikinOptionalSettingsType class.</summary>
    public ManikinOptionalSettingsType() {
        this._elementName = "ManikinOptionalSettingsType";
        this.Init();
    }
    /// <summary>Initialises a new instance of the ManikinOptionalSettingsType class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public ManikinOptionalSettingsType(String elementName) {
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        this.m_Manikin = "";
        // OptionalEnumValueCol is built with 1 where FeatureNameCol and NotFeatureNameCol below
        // use 0.
        this.m_OptionalEnumValueCol = new global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string>("OptionalEnumValue", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, 1, -1, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
        this.m_FeatureNameCol = new global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string>("FeatureName", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, 0, -1, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
        this.m_NotFeatureNameCol = new global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string>("NotFeatureName", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, 0, -1, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
    }
    public override object Clone() {
        // Init in the constructor gives the copy three empty collections, filled by the loops
        // below in source order.
        ManikinOptionalSettingsType item = new ManikinOptionalSettingsType(this._elementName);
        item.m_Manikin = this.m_Manikin;
        foreach (String a in this.m_OptionalEnumValueCol){
            item.m_OptionalEnumValueCol.Add(a);
        }
        foreach (String b in this.m_FeatureNameCol){
            item.m_FeatureNameCol.Add(b);
        }
        foreach (String c in this.m_NotFeatureNameCol){
            item.m_NotFeatureNameCol.Add(c);
        }
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    [AttributeInfoPrimitive("Manikin", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Manikin
    {
        get
        {
            return this.m_Manikin;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_Manikin = value;
        }
    }
    [ElementInfoSeqPrimCol("OptionalEnumValue", "")]
    public global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> OptionalEnumValueCol
    {
        get
        {
            return this.m_OptionalEnumValueCol;
        }
    }
    [ElementInfoSeqPrimCol("FeatureName", "")]
    public global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> FeatureNameCol
    {
        get
        {
            return this.m_FeatureNameCol;
        }
    }
    [ElementInfoSeqPrimCol("NotFeatureName", "")]
    public global::Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<String> NotFeatureNameCol
    {
        get
        {
            return this.m_NotFeatureNameCol;
        }
    }
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}
/// <summary>
/// ManikinSpecificSettingsType holds a Manikin string attribute and a mandatory Settings child.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ManikinSpecificSettingsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class ManikinSpecificSettingsType : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    protected String m_Manikin;
    protected SettingsType m_Settings;
    /// <summary>Initialises a new instance of the ManikinSpecificSettingsType class.</summary>
    public ManikinSpecificSettingsType() {
        this._elementName = "ManikinSpecificSettingsType";
        this.Init();
    }
    /// <summary>Initialises a new instance of the ManikinSpecificSettingsType class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public ManikinSpecificSettingsType(String elementName) {
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        this.m_Manikin = "";
        // Unlike the optional children elsewhere, Settings is created here with element name
        // Settings, so a fresh instance already has one.
        this.m_Settings = new SettingsType("Settings");
    }
    public override object Clone() {
        ManikinSpecificSettingsType item = new ManikinSpecificSettingsType(this._elementName);
        item.m_Manikin = this.m_Manikin;
        // Replaces the SettingsType that Init just made in the copy: null first, then a clone of
        // the source's Settings when present.
        item.m_Settings = null;
        if ((this.m_Settings != null))
        {
            item.m_Settings = ((SettingsType)(this.m_Settings).Clone());
        }
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    [AttributeInfoPrimitive("Manikin", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Manikin
    {
        get
        {
            return this.m_Manikin;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_Manikin = value;
        }
    }
    /// <summary>
    /// Marked with ElementInfoSeqClsMnd instead of the Opt form used for optional children.
    /// </summary>
    [ElementInfoSeqClsMnd("Settings", "", XmlObjectBase.XmlElementType.Element, typeof(SettingsType), false)]
    public SettingsType Settings
    {
        get
        {
            return this.m_Settings;
        }
        set
        {
            // The value goes to Throw_IfPropertyIsNull first; the null check below still keeps
            // SetElementName from being called with null.
            this.Throw_IfPropertyIsNull(value, "Settings");
            if ((value != null))
            {
                this.SetElementName(value, "Settings");
            }
            this.m_Settings = value;
        }
    }
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}
/// <summary>
/// ManikinsType wraps a list of ManikinType objects written as Manikin elements.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ManikinsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class ManikinsType : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    protected global::Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinType> m_ManikinCol;
    /// <summary>Initialises a new instance of the ManikinsType class.</summary>
    public ManikinsType() {
        this._elementName = "ManikinsType";
        this.Init();
    }
    /// <summary>Initialises a new instance of the ManikinsType class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public ManikinsType(String elementName) {
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        this.m_ManikinCol = new global::Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinType>("Manikin", "", 0, -1, false);
    }
    public override object Clone() {
        ManikinsType item = new ManikinsType(this._elementName);
        foreach (ManikinType a in this.m_ManikinCol){
            // Each ManikinType is cloned, so the copy holds its own objects rather than the
            // source's.
            item.m_ManikinCol.Add(((ManikinType)(a.Clone())));
        }
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    [ElementInfoSeqClsCol("Manikin", "", XmlObjectBase.XmlElementType.Element)]
    public global::Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinType> ManikinCol
    {
        get
        {
            return this.m_ManikinCol;
        }
    }
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}
/// <summary>
/// ManikinType holds only a Name attribute.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ManikinType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
public class ManikinType : global::Zalrevel.ManikinCapabilities.XmlCommonBase
{
    protected String m_Name;
    /// <summary>Initialises a new instance of the ManikinType class.</summary>
    public ManikinType() {
        this._elementName = "ManikinType";
        this.Init();
    }
    /// <summary>Initialises a new instance of the ManikinType class.</summary>
    /// <param name="elementName">The name that will be used to when serialising to xml.</param>
    public ManikinType(String elementName) {
        this._elementName = elementName;
        this.Init();
    }
    protected override void Init() {
        global::Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
        this.m_Name = "";
    }
    public override object Clone() {
        ManikinType item = new ManikinType(this._elementName);
        // Copies Name directly, as there are no child objects or collections to clone.
        item.m_Name = this.m_Name;
        return item;
    }
    protected override String TargetNamespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    [AttributeInfoPrimitive("Name", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Name
    {
        get
        {
            return this.m_Name;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_Name = value;
        }
    }
    public override String Namespace
    {
        get
        {
            return "http://www.zalrevel.com/ManikinCapabilities";
        }
    }
    public override XmlObjectBase GetBase()
    {
        // Like every GetBase here, returns the instance itself.
        return this;
    }
}
}
