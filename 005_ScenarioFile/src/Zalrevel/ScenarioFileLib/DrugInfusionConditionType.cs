#pragma warning disable CS0108, CS0162, CS0168, CS0219, CS0252, CS0253, CS0414, CS1573, CS1591
namespace Zalrevel.ScenarioFileLib {
/// <summary>
/// XML Schema Type DrugInfusionConditionType
/// </summary>
[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE_DECL, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, "DrugInfusionConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
public class DrugInfusionConditionType : Zalrevel.ScenarioFile.XmlCommonBase, global::Zalrevel.ScenarioFileLib.IDrugConditionType, global::LiquidTechnologies.Runtime.XmlObjectInterface
{
    /// <summary>
    /// Instantiate a new DrugInfusionConditionType class. The element name for this new class instance
    /// will be DrugInfusionConditionType.
    /// </summary>
    public DrugInfusionConditionType()
    {
        // The no-argument constructor names the element after the type. Init runs on every
        // construction, so each field, flag and collection starts from its schema default.
        _elementName = "DrugInfusionConditionType";
        Init();
    }

    /// <summary>
    /// Instantiate a new DrugInfusionConditionType class.
    /// </summary>
    /// <param name="elementName">
    /// Element name for serialization. If set to (string)null then the class will work out
    /// its element name to use.
    /// </param>
    public DrugInfusionConditionType(string elementName)
    {
        // A null elementName is stored as given; per the summary the class then works out the name
        // itself.
        _elementName = elementName;
        Init();
    }

    /// <summary>
    /// Initialize this XmlObject and any child XmlObjects.
    /// </summary>
    protected override void Init()
    {
        // Every Init writes 0 to Registration.iRegistrationIndicator, so constructing or cloning
        // any of these types sets it again.
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
        this.m_Transition = global::Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum.NONE;
        this.m_IsValidTransition = true;
        // The unsigned attributes start valid at 0, parsed from the same "0" that the attribute
        // info lists as the default. A new instance therefore reads 0 rather than throwing.
        this.m_NextExecutionElementStorageId = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
        this.m_IsValidNextExecutionElementStorageId = true;
        this.m_Description = null;
        this.m_Response = null;
        // IdToTest and TrueWhen have no validity flag, so their getters never throw.
        this.m_IdToTest = "";
        this.m_TrueWhen = global::Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum.WHEN_TRUE;
        this.m_MustBeTrueFor_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
        this.m_IsValidMustBeTrueFor_Seconds = true;
        this.m_Timeout_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
        this.m_IsValidTimeout_Seconds = true;
        this.m_TypeOfTimeout = global::Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE;
        this.m_IsValidTypeOfTimeout = true;
        this.m_TimerId = "";
        // TimerId and RouteEnumId start invalid, so their getters throw on a new instance until a
        // value is set. The numeric and enum attributes above start valid at their defaults.
        this.m_IsValidTimerId = false;
        this.m_RouteEnumId = "";
        this.m_IsValidRouteEnumId = false;
        this.m_WhenStarted = false;
    }

    /// <summary>
    /// Make a copy of this object and all child XmlObjects.
    /// </summary>
    public override object Clone()
    {
        // The copy is built through the constructor, so Init first sets every default and flag.
        // Each field is then overwritten from this instance, and the copy keeps this instance's
        // element name.
        global::Zalrevel.ScenarioFileLib.DrugInfusionConditionType __crt = new global::Zalrevel.ScenarioFileLib.DrugInfusionConditionType(_elementName);
        __crt.m_Transition = this.m_Transition;
        __crt.m_IsValidTransition = this.m_IsValidTransition;
        __crt.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
        __crt.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;
        __crt.m_Description = null;
        // Child elements are cloned rather than shared, so editing the copy's Description or
        // Response never changes this instance. Null is written first so an absent child stays
        // absent in the copy.
        if (this.m_Description != null) __crt.m_Description = (global::Zalrevel.ScenarioFileLib.TranslatableStringType)this.m_Description.Clone();
        __crt.m_Response = null;
        if (this.m_Response != null) __crt.m_Response = (global::Zalrevel.ScenarioFileLib.ResponseGroupType)this.m_Response.Clone();
        // Strings and enum values are copied by assignment; strings are immutable, so sharing them
        // between the two instances cannot couple them.
        __crt.m_IdToTest = this.m_IdToTest;
        __crt.m_TrueWhen = this.m_TrueWhen;
        __crt.m_MustBeTrueFor_Seconds = this.m_MustBeTrueFor_Seconds;
        __crt.m_IsValidMustBeTrueFor_Seconds = this.m_IsValidMustBeTrueFor_Seconds;
        __crt.m_Timeout_Seconds = this.m_Timeout_Seconds;
        __crt.m_IsValidTimeout_Seconds = this.m_IsValidTimeout_Seconds;
        __crt.m_TypeOfTimeout = this.m_TypeOfTimeout;
        __crt.m_IsValidTypeOfTimeout = this.m_IsValidTypeOfTimeout;
        __crt.m_TimerId = this.m_TimerId;
        __crt.m_IsValidTimerId = this.m_IsValidTimerId;
        __crt.m_RouteEnumId = this.m_RouteEnumId;
        __crt.m_IsValidRouteEnumId = this.m_IsValidRouteEnumId;
        __crt.m_WhenStarted = this.m_WhenStarted;
        return __crt;
    }

    /// <summary>Gets or sets the Transition attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(global::Zalrevel.ScenarioFileLib.Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
    public global::Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum Transition
    {
        get
        {
            // Reading while the flag is false throws LtInvalidStateException instead of returning
            // the NONE placeholder held in the field.
            if (!this.m_IsValidTransition) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
            return this.m_Transition;
        }
        set
        {
            // Assigning any value, including NONE, marks the attribute valid. The notification is
            // raised after both fields are written, so a handler that reads the property sees the
            // new value.
            this.m_Transition = value;
            this.m_IsValidTransition = true;
            NotifyPropertyChanged("Transition");
        }
    }

    protected bool m_IsValidTransition;

    /// <summary>
    /// Gets or sets whether the Transition property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidTransition
    {
        get {
            return this.m_IsValidTransition;
        }
        set
        {
            // The value is reset whenever the flag actually changes, in either direction. Turning
            // validity back on therefore yields NONE, not the value held before it was turned off.
            // Writing the same flag again leaves the value untouched, and no change notification
            // is raised here.
            if (value != this.m_IsValidTransition)
            {
                this.m_Transition = global::Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum.NONE;
                this.m_IsValidTransition = value;
            }
        }
    }

    /// <summary>Gets or sets the NextExecutionElementStorageId attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_UINT, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
    public uint NextExecutionElementStorageId
    {
        get
        {
            if (!this.m_IsValidNextExecutionElementStorageId) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
            return this.m_NextExecutionElementStorageId;
        }
        set
        {
            // Any assignment, including 0, marks the attribute valid before the value is stored
            // and the change is announced.
            this.m_IsValidNextExecutionElementStorageId = true;
            this.m_NextExecutionElementStorageId = value;
            NotifyPropertyChanged("NextExecutionElementStorageId");
        }
    }

    protected bool m_IsValidNextExecutionElementStorageId;

    /// <summary>
    /// Gets or sets whether the NextExecutionElementStorageId property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidNextExecutionElementStorageId
    {
        get {
            return this.m_IsValidNextExecutionElementStorageId;
        }
        set
        {
            // Same rule as for Transition: any real change of the flag resets the stored number to
            // 0, so false followed by true does not restore an earlier value.
            if (value != this.m_IsValidNextExecutionElementStorageId)
            {
                this.m_NextExecutionElementStorageId = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
                this.m_IsValidNextExecutionElementStorageId = value;
            }
        }
    }

    /// <summary>
    /// Gets or sets the Description child element. The value for the MinOccurs property for this element is 0.
    /// </summary>
    [global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Description", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, typeof(global::Zalrevel.ScenarioFileLib.TranslatableStringType))]
    public global::Zalrevel.ScenarioFileLib.TranslatableStringType Description
    {
        get
        {
            // Null means the optional Description is absent; child elements have no validity flag.
            return this.m_Description;
        }
        set
        {
            if (value == null) this.m_Description = null;
            else
            {
                // SetElementName renames the object passed in, so it serializes as Description
                // whatever name it was built with. The caller's reference is stored, not a copy,
                // so later changes made through that reference show up here.
                SetElementName(value, "Description");
                this.m_Description = value;
            }
            NotifyPropertyChanged("Description");
        }
    }

    /// <summary>
    /// Gets or sets the Response child element. The value for the MinOccurs property for this element is 0.
    /// </summary>
    [global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Response", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, typeof(global::Zalrevel.ScenarioFileLib.ResponseGroupType))]
    public global::Zalrevel.ScenarioFileLib.ResponseGroupType Response
    {
        get
        {
            return this.m_Response;
        }
        set
        {
            // Assigning null removes the optional Response. A non-null value is renamed to
            // Response and stored by reference.
            if (value == null) this.m_Response = null;
            else
            {
                SetElementName(value, "Response");
                this.m_Response = value;
            }
            NotifyPropertyChanged("Response");
        }
    }

    /// <summary>Gets or sets the IdToTest attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("IdToTest", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_STRING, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string IdToTest
    {
        get
        {
            return this.m_IdToTest;
        }
        set
        {
            // The attribute info gives this string the PRESERVE whitespace rule, so the value
            // passes through Preserve before it is stored.
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_IdToTest = value;
            NotifyPropertyChanged("IdToTest");
        }
    }

    /// <summary>Gets or sets the TrueWhen attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoEnum("TrueWhen", "", typeof(global::Zalrevel.ScenarioFileLib.Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
    public global::Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum TrueWhen
    {
        get
        {
            return this.m_TrueWhen;
        }
        set
        {
            this.m_TrueWhen = value;
            NotifyPropertyChanged("TrueWhen");
        }
    }

    /// <summary>Gets or sets the MustBeTrueFor_Seconds attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_UINT, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
    public uint MustBeTrueFor_Seconds
    {
        get
        {
            if (!this.m_IsValidMustBeTrueFor_Seconds) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
            return this.m_MustBeTrueFor_Seconds;
        }
        set
        {
            this.m_IsValidMustBeTrueFor_Seconds = true;
            this.m_MustBeTrueFor_Seconds = value;
            NotifyPropertyChanged("MustBeTrueFor_Seconds");
        }
    }

    protected bool m_IsValidMustBeTrueFor_Seconds;

    /// <summary>
    /// Gets or sets whether the MustBeTrueFor_Seconds property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidMustBeTrueFor_Seconds
    {
        get {
            return this.m_IsValidMustBeTrueFor_Seconds;
        }
        set
        {
            if (value != this.m_IsValidMustBeTrueFor_Seconds)
            {
                this.m_MustBeTrueFor_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
                this.m_IsValidMustBeTrueFor_Seconds = value;
            }
        }
    }

    /// <summary>Gets or sets the Timeout_Seconds attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_UINT, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
    public uint Timeout_Seconds
    {
        get
        {
            if (!this.m_IsValidTimeout_Seconds) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
            return this.m_Timeout_Seconds;
        }
        set
        {
            this.m_IsValidTimeout_Seconds = true;
            this.m_Timeout_Seconds = value;
            NotifyPropertyChanged("Timeout_Seconds");
        }
    }

    protected bool m_IsValidTimeout_Seconds;

    /// <summary>
    /// Gets or sets whether the Timeout_Seconds property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidTimeout_Seconds
    {
        get {
            return this.m_IsValidTimeout_Seconds;
        }
        set
        {
            if (value != this.m_IsValidTimeout_Seconds)
            {
                this.m_Timeout_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
                this.m_IsValidTimeout_Seconds = value;
            }
        }
    }

    /// <summary>Gets or sets the TypeOfTimeout attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(global::Zalrevel.ScenarioFileLib.Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
    public global::Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum TypeOfTimeout
    {
        get
        {
            if (!this.m_IsValidTypeOfTimeout) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
            return this.m_TypeOfTimeout;
        }
        set
        {
            this.m_TypeOfTimeout = value;
            this.m_IsValidTypeOfTimeout = true;
            NotifyPropertyChanged("TypeOfTimeout");
        }
    }

    protected bool m_IsValidTypeOfTimeout;

    /// <summary>
    /// Gets or sets whether the TypeOfTimeout property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidTypeOfTimeout
    {
        get {
            return this.m_IsValidTypeOfTimeout;
        }
        set
        {
            // Any real change of the flag resets the value to NONE, matching the default named in
            // the attribute info.
            if (value != this.m_IsValidTypeOfTimeout)
            {
                this.m_TypeOfTimeout = global::Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE;
                this.m_IsValidTypeOfTimeout = value;
            }
        }
    }

    /// <summary>Gets or sets the TimerId attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_STRING, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string TimerId
    {
        get
        {
            if (!this.m_IsValidTimerId) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
            return this.m_TimerId;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_IsValidTimerId = true;
            this.m_TimerId = value;
            NotifyPropertyChanged("TimerId");
        }
    }

    protected bool m_IsValidTimerId;

    /// <summary>
    /// Gets or sets whether the TimerId property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidTimerId
    {
        get {
            return this.m_IsValidTimerId;
        }
        set
        {
            // Any real change of the flag replaces the stored text, so turning validity back on
            // does not bring back the earlier TimerId.
            if (value != this.m_IsValidTimerId)
            {
                this.m_TimerId = "";
                this.m_IsValidTimerId = value;
            }
        }
    }

    /// <summary>Gets or sets the RouteEnumId attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("RouteEnumId", "", "IsValidRouteEnumId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_STRING, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string RouteEnumId
    {
        get
        {
            if (!this.m_IsValidRouteEnumId) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true");
            return this.m_RouteEnumId;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_IsValidRouteEnumId = true;
            this.m_RouteEnumId = value;
            NotifyPropertyChanged("RouteEnumId");
        }
    }

    protected bool m_IsValidRouteEnumId;

    /// <summary>
    /// Gets or sets whether the RouteEnumId property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidRouteEnumId
    {
        get {
            return this.m_IsValidRouteEnumId;
        }
        set
        {
            if (value != this.m_IsValidRouteEnumId)
            {
                this.m_RouteEnumId = "";
                this.m_IsValidRouteEnumId = value;
            }
        }
    }

    /// <summary>Gets or sets the WhenStarted attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("WhenStarted", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_BOOL, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public bool WhenStarted
    {
        get
        {
            return this.m_WhenStarted;
        }
        set
        {
            this.m_WhenStarted = value;
            NotifyPropertyChanged("WhenStarted");
        }
    }

    /// <summary>
    /// Gets the target namespace for serialization. This will be a blank string for no
    /// specific namespace.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets the namespace of the serialized element.
    /// </summary>
    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets this instance as a Base object.
    /// </summary>
    /// <returns>
    /// This instance as a Base object.
    /// </returns>
    public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
        // The instance is its own base; no wrapper object is created.
        return this;
    }
    protected global::Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum m_Transition;
    protected uint m_NextExecutionElementStorageId;
    protected global::Zalrevel.ScenarioFileLib.TranslatableStringType m_Description;
    protected global::Zalrevel.ScenarioFileLib.ResponseGroupType m_Response;
    protected string m_IdToTest;
    protected global::Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum m_TrueWhen;
    protected uint m_MustBeTrueFor_Seconds;
    protected uint m_Timeout_Seconds;
    protected global::Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum m_TypeOfTimeout;
    protected string m_TimerId;
    protected string m_RouteEnumId;
    protected bool m_WhenStarted;
}

/// <summary>
/// XML Schema Type ElementLayoutExtensionType
/// </summary>
[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE_DECL, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, "ElementLayoutExtensionType", "http://www.zalrevel.com/Scenario", true, false, false)]
public class ElementLayoutExtensionType : Zalrevel.ScenarioFile.XmlCommonBase
{
    /// <summary>
    /// Instantiate a new ElementLayoutExtensionType class. The element name for this new class instance
    /// will be ElementLayoutExtensionType.
    /// </summary>
    public ElementLayoutExtensionType()
    {
        _elementName = "ElementLayoutExtensionType";
        Init();
    }

    /// <summary>
    /// Instantiate a new ElementLayoutExtensionType class.
    /// </summary>
    /// <param name="elementName">
    /// Element name for serialization. If set to (string)null then the class will work out
    /// its element name to use.
    /// </param>
    public ElementLayoutExtensionType(string elementName)
    {
        _elementName = elementName;
        Init();
    }

    /// <summary>
    /// Initialize this XmlObject and any child XmlObjects.
    /// </summary>
    protected override void Init()
    {
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
        this.m_AnyElement = null;
    }

    /// <summary>
    /// Make a copy of this object and all child XmlObjects.
    /// </summary>
    public override object Clone()
    {
        global::Zalrevel.ScenarioFileLib.ElementLayoutExtensionType __crt = new global::Zalrevel.ScenarioFileLib.ElementLayoutExtensionType(_elementName);
        __crt.m_AnyElement = null;
        // The wildcard child is cloned, not shared, and a null child stays null in the copy.
        if (this.m_AnyElement != null) __crt.m_AnyElement = (global::LiquidTechnologies.Runtime.Element)this.m_AnyElement.Clone();
        return __crt;
    }

    /// <summary>
    /// Gets or sets the AnyElement child element. The value for the MinOccurs property for this element is 0.<br/>
    /// This property should contain zero or one element.
    /// </summary>
    [global::LiquidTechnologies.Runtime.ElementInfoSeqUntpdOpt("AnyElement", "", "##any", "http://www.zalrevel.com/Scenario")]
    public global::LiquidTechnologies.Runtime.Element AnyElement
    {
        get
        {
            return this.m_AnyElement;
        }
        set
        {
            // The namespace test runs before the field is written, and only for a non-null
            // element. Assigning null clears the wildcard child without any check.
            if (value != null) global::LiquidTechnologies.Runtime.XmlObjectBase.TestNamespace(value.Namespace, "##any", "http://www.zalrevel.com/Scenario");
            this.m_AnyElement = value;
            NotifyPropertyChanged("AnyElement");
        }
    }

    /// <summary>
    /// Gets the target namespace for serialization. This will be a blank string for no
    /// specific namespace.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets the namespace of the serialized element.
    /// </summary>
    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets this instance as a Base object.
    /// </summary>
    /// <returns>
    /// This instance as a Base object.
    /// </returns>
    public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
        return this;
    }
    protected global::LiquidTechnologies.Runtime.Element m_AnyElement;
}

/// <summary>
/// XML Schema Type ElementLayoutsType
/// </summary>
[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE_DECL, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, "ElementLayoutsType", "http://www.zalrevel.com/Scenario", true, false, false)]
public class ElementLayoutsType : Zalrevel.ScenarioFile.XmlCommonBase
{
    /// <summary>
    /// Instantiate a new ElementLayoutsType class. The element name for this new class instance
    /// will be ElementLayoutsType.
    /// </summary>
    public ElementLayoutsType()
    {
        _elementName = "ElementLayoutsType";
        Init();
    }

    /// <summary>
    /// Instantiate a new ElementLayoutsType class.
    /// </summary>
    /// <param name="elementName">
    /// Element name for serialization. If set to (string)null then the class will work out
    /// its element name to use.
    /// </param>
    public ElementLayoutsType(string elementName)
    {
        _elementName = elementName;
        Init();
    }

    /// <summary>
    /// Initialize this XmlObject and any child XmlObjects.
    /// </summary>
    protected override void Init()
    {
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
        this.m_Version = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
        this.m_IsValidVersion = true;
        // The collection starts empty even though its arguments give a minimum of one item (1) and
        // no maximum (-1). A new ElementLayoutsType therefore holds fewer layouts than the schema
        // requires until one is added.
        this.m_ElementLayoutCol = new Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.ElementLayoutType>("ElementLayout", "", 1, -1, false);
    }

    /// <summary>
    /// Make a copy of this object and all child XmlObjects.
    /// </summary>
    public override object Clone()
    {
        global::Zalrevel.ScenarioFileLib.ElementLayoutsType __crt = new global::Zalrevel.ScenarioFileLib.ElementLayoutsType(_elementName);
        __crt.m_Version = this.m_Version;
        __crt.m_IsValidVersion = this.m_IsValidVersion;
        // The copy's constructor has already created its own empty collection in Init. Each layout
        // is cloned and appended in enumeration order, so the copy holds equal items in the same
        // order without sharing any of them.
        foreach (var __item in this.m_ElementLayoutCol) __crt.m_ElementLayoutCol.Add((Zalrevel.ScenarioFileLib.ElementLayoutType)__item.Clone());
        return __crt;
    }

    /// <summary>Gets or sets the Version attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("Version", "", "IsValidVersion", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_UINT, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
    public uint Version
    {
        get
        {
            if (!this.m_IsValidVersion) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
            return this.m_Version;
        }
        set
        {
            this.m_IsValidVersion = true;
            this.m_Version = value;
            NotifyPropertyChanged("Version");
        }
    }

    protected bool m_IsValidVersion;

    /// <summary>
    /// Gets or sets whether the Version property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidVersion
    {
        get {
            return this.m_IsValidVersion;
        }
        set
        {
            if (value != this.m_IsValidVersion)
            {
                this.m_Version = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
                this.m_IsValidVersion = value;
            }
        }
    }

    /// <summary>
    /// Gets the ElementLayoutCol collection of 'ElementLayoutType' items. It must hold at least one item
    /// and has no upper limit. This collection can be freely changed by the user.
    /// </summary>
    [global::LiquidTechnologies.Runtime.ElementInfoSeqClsCol("ElementLayout", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT)]
    public Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.ElementLayoutType> ElementLayoutCol
    {
        // There is no setter: the collection created in Init is the one callers add to and remove
        // from. Clone fills the copy's own instance rather than replacing it.
        get
        {
            return this.m_ElementLayoutCol;
        }
    }

    /// <summary>
    /// Gets the target namespace for serialization. This will be a blank string for no
    /// specific namespace.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets the namespace of the serialized element.
    /// </summary>
    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets this instance as a Base object.
    /// </summary>
    /// <returns>
    /// This instance as a Base object.
    /// </returns>
    public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
        return this;
    }
    protected uint m_Version;
    protected Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.ElementLayoutType> m_ElementLayoutCol;
}

/// <summary>
/// XML Schema Type ElementLayoutType
/// </summary>
[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE_DECL, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, "ElementLayoutType", "http://www.zalrevel.com/Scenario", true, false, false)]
public class ElementLayoutType : Zalrevel.ScenarioFile.XmlCommonBase
{
    /// <summary>
    /// Instantiate a new ElementLayoutType class. The element name for this new class instance
    /// will be ElementLayoutType.
    /// </summary>
    public ElementLayoutType()
    {
        _elementName = "ElementLayoutType";
        Init();
    }

    /// <summary>
    /// Instantiate a new ElementLayoutType class.
    /// </summary>
    /// <param name="elementName">
    /// Element name for serialization. If set to (string)null then the class will work out
    /// its element name to use.
    /// </param>
    public ElementLayoutType(string elementName)
    {
        _elementName = elementName;
        Init();
    }

    /// <summary>
    /// Initialize this XmlObject and any child XmlObjects.
    /// </summary>
    protected override void Init()
    {
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
        this.m_StorageId = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
        this.m_IsValidStorageId = true;
        this.m_Tag = "";
        // Tag starts invalid, so reading it on a new instance throws until it is assigned.
        // StorageId and IndexRelativeStorageId start valid.
        this.m_IsValidTag = false;
        // Parsed as a signed int from "-1", the default listed in the attribute info, so a new
        // instance reports -1 and the getter does not throw.
        this.m_IndexRelativeStorageId = global::LiquidTechnologies.Runtime.Conversions.i4FromString("-1", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
        this.m_IsValidIndexRelativeStorageId = true;
        // SizeLocation is mandatory (MinOccurs 1), so Init creates one already named SizeLocation.
        // Extension is optional and starts null.
        this.m_SizeLocation = new Zalrevel.ScenarioFileLib.SizeLocationType("SizeLocation");
        this.m_Extension = null;
    }

    /// <summary>
    /// Make a copy of this object and all child XmlObjects.
    /// </summary>
    public override object Clone()
    {
        global::Zalrevel.ScenarioFileLib.ElementLayoutType __crt = new global::Zalrevel.ScenarioFileLib.ElementLayoutType(_elementName);
        __crt.m_StorageId = this.m_StorageId;
        __crt.m_IsValidStorageId = this.m_IsValidStorageId;
        __crt.m_Tag = this.m_Tag;
        __crt.m_IsValidTag = this.m_IsValidTag;
        __crt.m_IndexRelativeStorageId = this.m_IndexRelativeStorageId;
        __crt.m_IsValidIndexRelativeStorageId = this.m_IsValidIndexRelativeStorageId;
        // Init in the copy's constructor created a fresh SizeLocation. It is replaced by null here
        // so the copy mirrors this instance, including a missing SizeLocation, before the clone is
        // taken.
        __crt.m_SizeLocation = null;
        if (this.m_SizeLocation != null) __crt.m_SizeLocation = (Zalrevel.ScenarioFileLib.SizeLocationType)this.m_SizeLocation.Clone();
        __crt.m_Extension = null;
        if (this.m_Extension != null) __crt.m_Extension = (Zalrevel.ScenarioFileLib.ElementLayoutExtensionType)this.m_Extension.Clone();
        return __crt;
    }

    /// <summary>Gets or sets the StorageId attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("StorageId", "http://www.zalrevel.com/Scenario", "IsValidStorageId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_UINT, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
    public uint StorageId
    {
        // The attribute info gives StorageId a namespace, while the other attributes of this type
        // carry none, so StorageId is the one namespace-qualified attribute here.
        get
        {
            if (!this.m_IsValidStorageId) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property StorageId is not valid. Set StorageIdValid = true");
            return this.m_StorageId;
        }
        set
        {
            this.m_IsValidStorageId = true;
            this.m_StorageId = value;
            NotifyPropertyChanged("StorageId");
        }
    }

    protected bool m_IsValidStorageId;

    /// <summary>
    /// Gets or sets whether the StorageId property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidStorageId
    {
        get {
            return this.m_IsValidStorageId;
        }
        set
        {
            if (value != this.m_IsValidStorageId)
            {
                this.m_StorageId = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
                this.m_IsValidStorageId = value;
            }
        }
    }

    /// <summary>Gets or sets the Tag attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("Tag", "", "IsValidTag", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_STRING, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Tag
    {
        get
        {
            if (!this.m_IsValidTag) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Tag is not valid. Set TagValid = true");
            return this.m_Tag;
        }
        set
        {
            value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
            this.m_IsValidTag = true;
            this.m_Tag = value;
            NotifyPropertyChanged("Tag");
        }
    }

    protected bool m_IsValidTag;

    /// <summary>
    /// Gets or sets whether the Tag property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidTag
    {
        get {
            return this.m_IsValidTag;
        }
        set
        {
            // As with TimerId, any real change of the flag discards the stored Tag, and no change
            // notification is raised.
            if (value != this.m_IsValidTag)
            {
                this.m_Tag = "";
                this.m_IsValidTag = value;
            }
        }
    }

    /// <summary>Gets or sets the IndexRelativeStorageId attribute.</summary>
    [global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("IndexRelativeStorageId", "", "IsValidIndexRelativeStorageId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.CONV_INT, (string)null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE, "", -1, -1, "", "", "", "", -1, -1, -1, "-1")]
    public int IndexRelativeStorageId
    {
        get
        {
            if (!this.m_IsValidIndexRelativeStorageId) throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property IndexRelativeStorageId is not valid. Set IndexRelativeStorageIdValid = true");
            return this.m_IndexRelativeStorageId;
        }
        set
        {
            this.m_IsValidIndexRelativeStorageId = true;
            this.m_IndexRelativeStorageId = value;
            NotifyPropertyChanged("IndexRelativeStorageId");
        }
    }

    protected bool m_IsValidIndexRelativeStorageId;

    /// <summary>
    /// Gets or sets whether the IndexRelativeStorageId property is valid. Setting an invalid property to false after setting
    /// a valid value will invalidate the property value.
    /// </summary>
    public bool IsValidIndexRelativeStorageId
    {
        get {
            return this.m_IsValidIndexRelativeStorageId;
        }
        set
        {
            // Any real change of the flag resets the value to -1, the default named in the
            // attribute info, not to 0 as the unsigned attributes do.
            if (value != this.m_IsValidIndexRelativeStorageId)
            {
                this.m_IndexRelativeStorageId = global::LiquidTechnologies.Runtime.Conversions.i4FromString("-1", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.WHITESPACE_REMOVE);
                this.m_IsValidIndexRelativeStorageId = value;
            }
        }
    }

    /// <summary>
    /// Gets or sets the SizeLocation child element. The value for the MinOccurs property for this element is 1.
    /// The value for the MaxOccurs property for this element is 1.
    /// </summary>
    [global::LiquidTechnologies.Runtime.ElementInfoSeqClsMnd("SizeLocation", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, typeof(Zalrevel.ScenarioFileLib.SizeLocationType), false)]
    public Zalrevel.ScenarioFileLib.SizeLocationType SizeLocation
    {
        get
        {
            return this.m_SizeLocation;
        }
        set
        {
            // The value goes through Throw_IfPropertyIsNull before anything is stored, and
            // SetElementName is called only for a non-null value.
            Throw_IfPropertyIsNull(value, "SizeLocation");
            if (value != null) SetElementName(value, "SizeLocation");
            this.m_SizeLocation = value;
            NotifyPropertyChanged("SizeLocation");
        }
    }

    /// <summary>
    /// Gets or sets the Extension child element. The value for the MinOccurs property for this element is 0.
    /// </summary>
    [global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Extension", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NON_GROUP_ELEMENT, typeof(Zalrevel.ScenarioFileLib.ElementLayoutExtensionType))]
    public Zalrevel.ScenarioFileLib.ElementLayoutExtensionType Extension
    {
        get
        {
            return this.m_Extension;
        }
        set
        {
            // As with Description, null removes the optional Extension, and anything else is
            // renamed to Extension and stored by reference.
            if (value == null) this.m_Extension = null;
            else
            {
                SetElementName(value, "Extension");
                this.m_Extension = value;
            }
            NotifyPropertyChanged("Extension");
        }
    }

    /// <summary>
    /// Gets the target namespace for serialization. This will be a blank string for no
    /// specific namespace.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets the namespace of the serialized element.
    /// </summary>
    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

    /// <summary>
    /// Gets this instance as a Base object.
    /// </summary>
    /// <returns>
    /// This instance as a Base object.
    /// </returns>
    public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
        return this;
    }
    protected uint m_StorageId;
    protected string m_Tag;
    protected int m_IndexRelativeStorageId;
    protected Zalrevel.ScenarioFileLib.SizeLocationType m_SizeLocation;
    protected Zalrevel.ScenarioFileLib.ElementLayoutExtensionType m_Extension;
}
}
#pragma warning restore CS0108, CS0162, CS0168, CS0219, CS0252, CS0253, CS0414, CS1573, CS1591
