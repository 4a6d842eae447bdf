/*
 * Holds one composite event condition from a scenario document as an object of the Liquid XML
 * runtime, whose class and property attributes map each member to an XML attribute or child
 * element. Most optional attributes pair a value field with an IsValid flag. The getter throws
 * LtInvalidStateException while the flag is false, the property setter raises the flag, and
 * changing the flag resets the value to its default. Both constructors run Init to set the
 * defaults, and Clone rebuilds a copy field by field, cloning the two child elements. The property
 * attributes name the IsValid properties and conversion methods as strings, so renaming those
 * members needs the strings changed too.
 */
using System;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  /// <summary>
  /// The type name and namespace here match the default element name set in the parameterless
  /// constructor and the string returned by Namespace and TargetNamespace.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompositeEventConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
  public class CompositeEventConditionType : XmlCommonBase, ISimpleConditionType, XmlObjectInterface, System.ICloneable, IConditionType
  {

//***************************************

    protected Enumerations.TransitionEnum m_Transition;
    protected bool m_IsValidTransition;

    protected bool m_IsValidNextExecutionElementStorageId;
    protected uint m_NextExecutionElementStorageId;

    /// <summary>
    /// The optional child elements have no validity flag; null means the element is absent.
    /// </summary>
    protected TranslatableStringType m_Description;

    protected ResponseGroupType m_Response;

    /// <summary>
    /// This field has no validity flag, so it is always readable; Init starts it as an empty
    /// string.
    /// </summary>
    protected string m_IdToTest;

    /// <summary>
    /// This field also has no flag and starts at WHEN_TRUE.
    /// </summary>
    protected Enumerations.TrueWhenEnum m_TrueWhen;

    protected bool m_IsValidMustBeTrueFor_Seconds;
    protected uint m_MustBeTrueFor_Seconds;

    protected bool m_IsValidTimeout_Seconds;
    protected uint m_Timeout_Seconds;

    protected Enumerations.TimeoutEnum m_TypeOfTimeout;
    protected bool m_IsValidTypeOfTimeout;

    /// <summary>
    /// This is the only optional attribute that Init leaves invalid, so TimerId throws on a new
    /// object until it is assigned.
    /// </summary>
    protected bool m_IsValidTimerId;
    protected string m_TimerId;

    protected bool m_IsValidTrueWhenAll;
    protected bool m_TrueWhenAll;


    //***************************************
    #region Constructor
    public CompositeEventConditionType()
    {
      // The parameterless form uses the schema type name as the element name; a container can pass
      // a different name through the other constructor.
      _elementName = "CompositeEventConditionType";

      // Both constructors end with Init, so a new object always starts from the same defaults
      // whatever element name it was given.
      Init();
    }

    public CompositeEventConditionType(string elementName)
    {
      _elementName = elementName;

      Init();
    }

    #endregion

    //***************************************
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      m_Transition = Enumerations.TransitionEnum.NONE;
      m_IsValidTransition = true;
      // Defaults are parsed from the same strings the property attributes list as defaults ("0",
      // "false", "NONE"), so a new object holds what the runtime treats as the default; here that
      // is 0.
      m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidNextExecutionElementStorageId = true;
      m_Description = null;
      m_Response = null;
      m_IdToTest = "";
      m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
      m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidMustBeTrueFor_Seconds = true;
      m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidTimeout_Seconds = true;
      m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
      m_IsValidTypeOfTimeout = true;
      m_TimerId = "";
      m_IsValidTimerId = false;
      m_TrueWhenAll = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidTrueWhenAll = true;
    }

    //***************************************
    public override object Clone()
    {
      // Constructing the copy with the same element name runs Init first, but every field is then
      // overwritten, so none of the Init defaults survive into the copy.
      CompositeEventConditionType ret = new CompositeEventConditionType(_elementName);

      ret.m_Transition = m_Transition;
      ret.m_IsValidTransition = m_IsValidTransition;
      ret.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
      ret.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
      // The child elements are cloned, so the copy shares no Description or Response with this
      // object; a null child stays null.
      ret.m_Description = null;
      if (m_Description != null) ret.m_Description = (TranslatableStringType)((XmlObjectBase)m_Description).Clone();
      ret.m_Response = null;
      if (m_Response != null) ret.m_Response = (ResponseGroupType)((XmlObjectBase)m_Response).Clone();
      // Strings, enums and numbers are assigned directly; strings are immutable, so the copy
      // cannot change them in this object.
      ret.m_IdToTest = m_IdToTest;
      ret.m_TrueWhen = m_TrueWhen;
      ret.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
      ret.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
      ret.m_Timeout_Seconds = m_Timeout_Seconds;
      ret.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
      ret.m_TypeOfTimeout = m_TypeOfTimeout;
      ret.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
      ret.m_TimerId = m_TimerId;
      ret.m_IsValidTimerId = m_IsValidTimerId;
      ret.m_TrueWhenAll = m_TrueWhenAll;
      ret.m_IsValidTrueWhenAll = m_IsValidTrueWhenAll;
      return (object)ret;
    }

    protected override string TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/Scenario";
      }
    }

    #region Properties
    //***************************************
    [AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
    public Enumerations.TransitionEnum Transition
    {
      get
      {
        // Reading while the flag is false throws instead of returning the reset default, so
        // callers should test IsValidTransition first.
        if (!m_IsValidTransition) throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
        return m_Transition;
      }
      set
      {
        m_Transition = value;
        // Any assignment, including NONE, marks the attribute as present.
        m_IsValidTransition = true;
        // The change notification is raised on every assignment, even when the value is unchanged.
        NotifyPropertyChanged("Transition");
      }
    }

    public bool IsValidTransition
    {
      get
      {
        return m_IsValidTransition;
      }
      set
      {
        // Only a real change of the flag resets the value. If Transition was set, assigning
        // IsValidTransition = false resets it to NONE and later reads throw, while assigning true
        // when the flag is already true keeps the current value. No change notification is raised
        // here.
        if (value != m_IsValidTransition)
        {
          m_Transition = Enumerations.TransitionEnum.NONE;
          m_IsValidTransition = value;
        }
      }
    }

    //***************************************
    [AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
    public uint NextExecutionElementStorageId
    {
      get
      {
        if (!m_IsValidNextExecutionElementStorageId) throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
        return m_NextExecutionElementStorageId;
      }
      set
      {
        // The setter raises the flag before storing, so any uint, 0 included, counts as present.
        m_IsValidNextExecutionElementStorageId = true;
        m_NextExecutionElementStorageId = value;
        NotifyPropertyChanged("NextExecutionElementStorageId");
      }
    }

    public bool IsValidNextExecutionElementStorageId
    {
      get
      {
        return m_IsValidNextExecutionElementStorageId;
      }
      set
      {
        // This follows the same reset rule: with the id set to 7, assigning false stores 0 and
        // makes the getter throw, and assigning true afterwards leaves it readable as 0, not 7.
        if (value != m_IsValidNextExecutionElementStorageId)
        {
          m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidNextExecutionElementStorageId = value;
        }
      }
    }

    //***************************************
    [ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
    public TranslatableStringType Description
    {
      get
      {
        return m_Description;
      }
      set
      {
        // Assigning null removes the child. A non-null value is first given the element name
        // Description through SetElementName, so it is written under this property's name whatever
        // name it was created with.
        if (value == null) m_Description = null;
        else
        {
          SetElementName(value, "Description");
          m_Description = value;
        }
        NotifyPropertyChanged("Description");
      }
    }

    //***************************************
    [ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.Element, typeof(ResponseGroupType))]
    public ResponseGroupType Response
    {
      get
      {
        return m_Response;
      }
      set
      {
        // This follows the same handling as Description, using the element name Response.
        if (value == null) m_Response = null;
        else
        {
          SetElementName(value, "Response");
          m_Response = value;
        }
        NotifyPropertyChanged("Response");
      }
    }

    //***************************************
    [AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.XEIDREF, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
    public string IdToTest
    {
      get
      {
        return m_IdToTest;
      }
      set
      {
        // The Preserve rule is applied before the value is stored, matching the whitespace rule in
        // this attribute's metadata; there is no flag, so the value is always readable.
        value = WhitespaceUtils.Preserve(value);
        m_IdToTest = value;
        NotifyPropertyChanged("IdToTest");
      }
    }

    //***************************************
    [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
    public Enumerations.TrueWhenEnum TrueWhen
    {
      get
      {
        return m_TrueWhen;
      }
      set
      {
        // With no validity flag, any assignment is stored as given and the value is always
        // readable.
        m_TrueWhen = value;
        NotifyPropertyChanged("TrueWhen");
      }
    }

    //***************************************
    [AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
    public uint MustBeTrueFor_Seconds
    {
      get
      {
        if (!m_IsValidMustBeTrueFor_Seconds) throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
        return m_MustBeTrueFor_Seconds;
      }
      set
      {
        m_IsValidMustBeTrueFor_Seconds = true;
        m_MustBeTrueFor_Seconds = value;
        NotifyPropertyChanged("MustBeTrueFor_Seconds");
      }
    }

    public bool IsValidMustBeTrueFor_Seconds
    {
      get
      {
        return m_IsValidMustBeTrueFor_Seconds;
      }
      set
      {
        if (value != m_IsValidMustBeTrueFor_Seconds)
        {
          // If the flag changes in either direction, the value resets to 0. For example, a stored
          // 30 becomes 0 after the flag is cleared and stays 0 when it is set again.
          m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidMustBeTrueFor_Seconds = value;
        }
      }
    }

    //***************************************
    [AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
    public uint Timeout_Seconds
    {
      get
      {
        if (!m_IsValidTimeout_Seconds) throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
        return m_Timeout_Seconds;
      }
      set
      {
        // As with the other numeric attributes, assigning a value marks it present even when that
        // value is 0.
        m_IsValidTimeout_Seconds = true;
        m_Timeout_Seconds = value;
        NotifyPropertyChanged("Timeout_Seconds");
      }
    }

    public bool IsValidTimeout_Seconds
    {
      get
      {
        return m_IsValidTimeout_Seconds;
      }
      set
      {
        if (value != m_IsValidTimeout_Seconds)
        {
          // The value resets to 0 whenever the flag changes, as for the other numeric attributes.
          m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidTimeout_Seconds = value;
        }
      }
    }

    //***************************************
    [AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
    public Enumerations.TimeoutEnum TypeOfTimeout
    {
      get
      {
        // This getter throws only after IsValidTypeOfTimeout has been set to false, because Init
        // marks the attribute valid at NONE.
        if (!m_IsValidTypeOfTimeout) throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
        return m_TypeOfTimeout;
      }
      set
      {
        m_TypeOfTimeout = value;
        m_IsValidTypeOfTimeout = true;
        NotifyPropertyChanged("TypeOfTimeout");
      }
    }

    public bool IsValidTypeOfTimeout
    {
      get
      {
        return m_IsValidTypeOfTimeout;
      }
      set
      {
        if (value != m_IsValidTypeOfTimeout)
        {
          // Changing the flag resets the value to NONE, the same default that Init and the
          // attribute metadata use.
          m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
          m_IsValidTypeOfTimeout = value;
        }
      }
    }

    //***************************************
    [AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.XEIDREF, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
    public string TimerId
    {
      get
      {
        // This getter throws on a freshly constructed object, because Init leaves this flag false.
        if (!m_IsValidTimerId) throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
        return m_TimerId;
      }
      set
      {
        // Whitespace is preserved as for IdToTest, and any string assigned, even an empty one,
        // marks the attribute present.
        value = WhitespaceUtils.Preserve(value);
        m_IsValidTimerId = true;
        m_TimerId = value;
        NotifyPropertyChanged("TimerId");
      }
    }

    public bool IsValidTimerId
    {
      get
      {
        return m_IsValidTimerId;
      }
      set
      {
        if (value != m_IsValidTimerId)
        {
          // Raising or clearing the flag resets the text to an empty string, so setting it true
          // yields a valid but empty TimerId.
          m_TimerId = "";
          m_IsValidTimerId = value;
        }
      }
    }

    //***************************************
    [AttributeInfoPrimitive("TrueWhenAll", "", "IsValidTrueWhenAll", Conversions.ConversionType.Bool, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
    public bool TrueWhenAll
    {
      get
      {
        // The attribute is valid from Init, so this getter throws only after the flag has been
        // cleared.
        if (!m_IsValidTrueWhenAll) throw new LtInvalidStateException("The Property TrueWhenAll is not valid. Set TrueWhenAllValid = true");
        return m_TrueWhenAll;
      }
      set
      {
        m_IsValidTrueWhenAll = true;
        m_TrueWhenAll = value;
        NotifyPropertyChanged("TrueWhenAll");
      }
    }

    public bool IsValidTrueWhenAll
    {
      get
      {
        return m_IsValidTrueWhenAll;
      }
      set
      {
        if (value != m_IsValidTrueWhenAll)
        {
          // The value resets to false, parsed from the same default string that the attribute
          // metadata lists.
          m_TrueWhenAll = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidTrueWhenAll = value;
        }
      }
    }
    #endregion

    //***************************************
    public override string Namespace
    {
      // This returns the same namespace string as TargetNamespace and the class attribute; editing
      // one without the others would leave them disagreeing.
      get
      {
        return "http://www.zalrevel.com/Scenario";
      }
    }

    //*****************************************************************
    public override XmlObjectBase GetBase()
    {
      // The object returns itself as its runtime base.
      return this;
    }

  }
}
