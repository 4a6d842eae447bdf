/*
 * Defines three XML-bound data classes for the scenario namespace: a monitored parameter with
 * optional text fields and an optional alarm block, a list of plain-string names, and an OR
 * condition joining a left and a right condition term. Each class gets its element name in its
 * constructor, and Init then resets every field to its default. Clone builds a fresh object
 * through that same constructor and then copies or deep-clones each field over the defaults.
 * Optional values are guarded by IsValid flags: their getters throw while the flag is false and
 * their setters set it. Child objects are renamed to their property's element name when they are
 * assigned.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Zalrevel.ScenarioFileLib
{
  // <MonitorParameterType>
  [LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "MonitorParameterType", "http://www.zalrevel.com/Scenario", true, false, false)]
  public class MonitorParameterType : Zalrevel.ScenarioFile.XmlCommonBase 
  {
    // Property Members
    protected string m_PrimaryVariableName;
    /// <summary>
    /// Each optional value is stored with an IsValid flag beside it. The flag, not an empty string,
    /// records whether the value is present, so an empty Title that is still marked valid is
    /// different from an absent one.
    /// </summary>
    protected bool m_IsValidTitle;
    protected string m_Title;
    protected bool m_IsValidSecondaryVariableName;
    protected string m_SecondaryVariableName;
    protected bool m_IsValidUnit;
    protected string m_Unit;
    /// <summary>
    /// Decimals, the limits, Color and PrimaryVariableName have no validity flag and always hold a
    /// value, which is 0, 0.0 or an empty string until something sets them.
    /// </summary>
    protected uint m_Decimals;
    protected double m_UpperLimit;
    protected double m_LowerLimit;
    protected string m_Color;
    protected bool m_IsValidOnEvent;
    protected string m_OnEvent;
    protected bool m_IsValidOffEvent;
    protected string m_OffEvent;
    /// <summary>
    /// Null means the optional Alarms child is absent. Init leaves it null, so callers must check
    /// for null before reading it.
    /// </summary>
    protected AlarmType m_Alarms;
  
    //Constructor
    public MonitorParameterType()
    {
      // The element name is set before Init, and Init does not touch it. Clone depends on this
      // order to keep the source object's name.
      _elementName = "MonitorParameterType"; 
      Init();
    }
  
    //Constructor that takes an element name
    public MonitorParameterType(string elementName)
    {
      _elementName = elementName; 
      Init();
    }
  
    // Init
    override protected void Init()
    {
      // Init writes this shared static setting every time any of these classes is constructed, so
      // every new object sets it again.
      Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = (int) LiquidTechnologies.Runtime.RegistrationSetting.NONE;
  
      // Every optional field starts out invalid, so reading Title, SecondaryVariableName, Unit,
      // OnEvent or OffEvent on a fresh object throws until it is set.
      m_PrimaryVariableName = "";
      m_Title = "";
      m_IsValidTitle = false;
      m_SecondaryVariableName = "";
      m_IsValidSecondaryVariableName = false;
      m_Unit = "";
      m_IsValidUnit = false;
      m_Decimals = 0;
      m_UpperLimit = 0.0;
      m_LowerLimit = 0.0;
      m_Color = "";
      m_OnEvent = "";
      m_IsValidOnEvent = false;
      m_OffEvent = "";
      m_IsValidOffEvent = false;
      m_Alarms = null;
    }
    
    // Clone
    override public object Clone()
    {
      // The constructor runs Init first, and the lines after it then overwrite every default with
      // the source's values. Strings and numbers are copied by assignment.
      MonitorParameterType cloneObj =  new MonitorParameterType(this._elementName);
      cloneObj.m_PrimaryVariableName = m_PrimaryVariableName;
      cloneObj.m_Title = m_Title;
      cloneObj.m_IsValidTitle = m_IsValidTitle;
      cloneObj.m_SecondaryVariableName = m_SecondaryVariableName;
      cloneObj.m_IsValidSecondaryVariableName = m_IsValidSecondaryVariableName;
      cloneObj.m_Unit = m_Unit;
      cloneObj.m_IsValidUnit = m_IsValidUnit;
      cloneObj.m_Decimals = m_Decimals;
      cloneObj.m_UpperLimit = m_UpperLimit;
      cloneObj.m_LowerLimit = m_LowerLimit;
      cloneObj.m_Color = m_Color;
      cloneObj.m_OnEvent = m_OnEvent;
      cloneObj.m_IsValidOnEvent = m_IsValidOnEvent;
      cloneObj.m_OffEvent = m_OffEvent;
      cloneObj.m_IsValidOffEvent = m_IsValidOffEvent;
      cloneObj.m_Alarms = null;
      // Alarms is cloned through the base class's Clone rather than shared, so changing the copy's
      // alarms leaves the source's alarms as they were. A null source gives a null copy.
      if (m_Alarms != null) cloneObj.m_Alarms = (AlarmType) ((LiquidTechnologies.Runtime.XmlObjectBase) m_Alarms).Clone();
      return cloneObj;
    }
  
    #region Property Accessors
  
    // Namespace
    override protected string TargetNamespace
    {
      get 
      {        
        // Namespace returns this same string further down, so both must be changed together.
        return "http://www.zalrevel.com/Scenario";
      }
    }
  
    // PrimaryVariableName
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimMndAttribute("PrimaryVariableName", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string PrimaryVariableName
    {
      get { return m_PrimaryVariableName; }
      set {
        // Every string setter passes the value through the Preserve whitespace rule first, which
        // matches the Preserve rule declared in the property's attribute.
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        m_PrimaryVariableName = value;
        NotifyPropertyChanged("PrimaryVariableName");
      }
    }
  
    // Title
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimOptAttribute("Title", "", "IsValidTitle", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Title
    {
      get 
      {
        // Reading an optional value while its flag is false throws LtInvalidStateException rather
        // than returning the stored empty string.
        if (!m_IsValidTitle) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Title is not valid. Set TitleValid = true");
        return m_Title;
      }
      set {
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        // Assigning a value always marks it valid, so setting Title to an empty string makes an
        // empty Title present.
        m_IsValidTitle = true;
        m_Title = value;
        NotifyPropertyChanged("Title");
      }
    }
    public bool IsValidTitle
    {
      get {return m_IsValidTitle;}
      set
      {
        // The value is cleared only when the flag actually changes. For example, after Title =
        // "A", setting IsValidTitle = false clears Title to "", and setting it back to true makes
        // Title read "" rather than "A". Setting the flag to its current value does nothing. No
        // change notification is raised here.
        if (value != m_IsValidTitle)
        {
          m_Title = "";
          m_IsValidTitle = value;
        }
      }
    }
  
    // SecondaryVariableName
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimOptAttribute("SecondaryVariableName", "", "IsValidSecondaryVariableName", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string SecondaryVariableName
    {
      get 
      {
        // Works the same way as Title: the getter reads only after the flag is set, and the setter
        // marks the value valid.
        if (!m_IsValidSecondaryVariableName) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property SecondaryVariableName is not valid. Set SecondaryVariableNameValid = true");
        return m_SecondaryVariableName;
      }
      set {
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        m_IsValidSecondaryVariableName = true;
        m_SecondaryVariableName = value;
        NotifyPropertyChanged("SecondaryVariableName");
      }
    }
    public bool IsValidSecondaryVariableName
    {
      get {return m_IsValidSecondaryVariableName;}
      set
      {
        // A real change of the flag wipes the stored name, so turning the flag off and on loses
        // the earlier value.
        if (value != m_IsValidSecondaryVariableName)
        {
          m_SecondaryVariableName = "";
          m_IsValidSecondaryVariableName = value;
        }
      }
    }
  
    // Unit
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimOptAttribute("Unit", "", "IsValidUnit", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Unit
    {
      get 
      {
        // Unit follows the same flag rules, and it can be left out entirely by keeping IsValidUnit
        // false.
        if (!m_IsValidUnit) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
        return m_Unit;
      }
      set {
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        m_IsValidUnit = true;
        m_Unit = value;
        NotifyPropertyChanged("Unit");
      }
    }
    public bool IsValidUnit
    {
      get {return m_IsValidUnit;}
      set
      {
        if (value != m_IsValidUnit)
        {
          m_Unit = "";
          m_IsValidUnit = value;
        }
      }
    }
  
    // Decimals
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimMndAttribute("Decimals", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.UI4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public uint Decimals
    {
      // Decimals is unsigned, so negative counts cannot be stored. It is converted as UI4 with
      // whitespace collapsed.
      get { return m_Decimals; }
      set {
        m_Decimals = value;
        NotifyPropertyChanged("Decimals");
      }
    }
  
    // UpperLimit
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimMndAttribute("UpperLimit", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.R8, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public double UpperLimit
    {
      get { return m_UpperLimit; }
      set {
        // UpperLimit and LowerLimit are stored separately, and neither setter compares them. A
        // lower limit above the upper one is kept as given.
        m_UpperLimit = value;
        NotifyPropertyChanged("UpperLimit");
      }
    }
  
    // LowerLimit
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimMndAttribute("LowerLimit", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.R8, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public double LowerLimit
    {
      get { return m_LowerLimit; }
      set {
        m_LowerLimit = value;
        NotifyPropertyChanged("LowerLimit");
      }
    }
  
    // Color
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimMndAttribute("Color", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Color
    {
      get { return m_Color; }
      set {
        // Color is a mandatory plain string whose whitespace is preserved as given. It is not
        // parsed or checked here.
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        m_Color = value;
        NotifyPropertyChanged("Color");
      }
    }
  
    // OnEvent
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimOptAttribute("OnEvent", "", "IsValidOnEvent", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string OnEvent
    {
      get 
      {
        // OnEvent and OffEvent each carry their own flag, so either one can be present without the
        // other.
        if (!m_IsValidOnEvent) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property OnEvent is not valid. Set OnEventValid = true");
        return m_OnEvent;
      }
      set {
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        m_IsValidOnEvent = true;
        m_OnEvent = value;
        NotifyPropertyChanged("OnEvent");
      }
    }
    public bool IsValidOnEvent
    {
      get {return m_IsValidOnEvent;}
      set
      {
        // Turning the flag off resets OnEvent to an empty string, so a later read after turning it
        // back on returns "".
        if (value != m_IsValidOnEvent)
        {
          m_OnEvent = "";
          m_IsValidOnEvent = value;
        }
      }
    }
  
    // OffEvent
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimOptAttribute("OffEvent", "", "IsValidOffEvent", null, LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string OffEvent
    {
      get 
      {
        if (!m_IsValidOffEvent) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property OffEvent is not valid. Set OffEventValid = true");
        return m_OffEvent;
      }
      set {
        value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
        m_IsValidOffEvent = true;
        m_OffEvent = value;
        NotifyPropertyChanged("OffEvent");
      }
    }
    public bool IsValidOffEvent
    {
      get {return m_IsValidOffEvent;}
      set
      {
        // Same reset behaviour as OnEvent, but for OffEvent and its own flag.
        if (value != m_IsValidOffEvent)
        {
          m_OffEvent = "";
          m_IsValidOffEvent = value;
        }
      }
    }
  
    // Alarms
    [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Alarms", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.AlarmType))]
    public AlarmType Alarms
    {
      get { return m_Alarms; }
      set 
      { 
        // Assigning null removes the Alarms child without any rename, and a change notification is
        // still raised.
        if (value == null) m_Alarms = null;
        else
        {
          // The assigned object is renamed to "Alarms" in place, so it is written out under that
          // element whatever name it had before. Assigning one object to two parents renames it
          // for both.
          SetElementName(value, "Alarms");        
          m_Alarms = value;
        }
        NotifyPropertyChanged("Alarms");
      }
    }
  
    #endregion

    public override string Namespace {
      get 
      { 
        // Must match TargetNamespace above. Both return the same literal.
        return "http://www.zalrevel.com/Scenario";
      }
    }
  
    #region Introspection
  
    public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
      // Returns the object itself as its XmlObjectBase view.
      return this;
    } 
  
    #endregion
    
  }  
  // <NameListType>
  [LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "NameListType", "http://www.zalrevel.com/Scenario", true, false, false)]
  public class NameListType : Zalrevel.ScenarioFile.XmlCommonBase 
  {
    // Property Members
    protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_NameCol;
  
    //Constructor
    public NameListType()
    {
      // Same construction order as MonitorParameterType: the element name is set first, then Init
      // creates an empty name collection.
      _elementName = "NameListType"; 
      Init();
    }
  
    //Constructor that takes an element name
    public NameListType(string elementName)
    {
      _elementName = elementName; 
      Init();
    }
  
    // Init
    override protected void Init()
    {
      Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = (int) LiquidTechnologies.Runtime.RegistrationSetting.NONE;
      // Each entry in the collection becomes a "Name" element in the scenario namespace, with
      // plain-string conversion and whitespace preserved.
      m_NameCol  = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("Name", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Conversions.ConversionType.PlainString, 0, -1, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));

    }
    
    // Clone
    override public object Clone()
    {
      NameListType cloneObj =  new NameListType(this._elementName);
      // The clone's constructor already created its own empty collection, so each source string is
      // added to it. The two lists are then independent, and adding to one does not change the
      // other.
      foreach (string elementItem in m_NameCol)
        cloneObj.m_NameCol.Add(elementItem);
      return cloneObj;
    }
  
    #region Property Accessors
  
    // Namespace
    override protected string TargetNamespace
    {
      get 
      {        
        return "http://www.zalrevel.com/Scenario";
      }
    }
  
    // NameCol
    [LiquidTechnologies.Runtime.ElementInfoSeqPrimColAttribute("Name", "http://www.zalrevel.com/Scenario")]
    public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> NameCol
    {
      // The property is read-only, so the collection object is never replaced. Callers add or
      // remove names through the returned collection itself.
      get { return m_NameCol; }
    }
  
    #endregion

    public override string Namespace {
      get 
      { 
        return "http://www.zalrevel.com/Scenario";
      }
    }
  
    #region Introspection
  
    public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
      // Returns this object as its XmlObjectBase view, as the other classes here do.
      return this;
    } 
  
    #endregion
    
  }  
  // <OrConditionType>
  [LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "OrConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
  public class OrConditionType : Zalrevel.ScenarioFile.XmlCommonBase  ,Zalrevel.ScenarioFileLib.IConditionType
  {
    // Property Members
    protected Enumerations.TransitionEnum m_Transition;
    protected bool m_IsValidTransition;
    protected bool m_IsValidNextExecutionElementStorageId;
    protected uint m_NextExecutionElementStorageId;
    protected TranslatableStringType m_Description;
    protected ResponseGroupType m_Response;
    protected AnyConditionType m_LeftTerm;
    protected AnyConditionType m_RightTerm;
  
    //Constructor
    public OrConditionType()
    {
      // Builds a condition whose attributes are already valid and whose two terms already exist,
      // so a new object has content before any property is set.
      _elementName = "OrConditionType"; 
      Init();
    }
  
    //Constructor that takes an element name
    public OrConditionType(string elementName)
    {
      _elementName = elementName; 
      Init();
    }
  
    // Init
    override protected void Init()
    {
      Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = (int) LiquidTechnologies.Runtime.RegistrationSetting.NONE;
  
      // Unlike the optional strings in MonitorParameterType, both attributes start out valid, with
      // Transition at NONE and the storage id at 0. Reading them on a fresh object therefore does
      // not throw.
      m_Transition = Enumerations.TransitionEnum.NONE;
      m_IsValidTransition = true;
      // The default id is produced by parsing the string "0" with collapsed whitespace, which
      // gives 0. This is the same value the attribute declares as its default.
      m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidNextExecutionElementStorageId = true;
      m_Description = null;
      m_Response = null;
      // Both terms are created with their element names already set, so LeftTerm and RightTerm are
      // never null after construction.
      m_LeftTerm = new AnyConditionType("LeftTerm");
      m_RightTerm = new AnyConditionType("RightTerm");
    }
    
    // Clone
    override public object Clone()
    {
      // The constructor creates fresh terms through Init, and the lines after it then replace them
      // with clones of the source's terms, or with null if the source's term is null.
      OrConditionType cloneObj =  new OrConditionType(this._elementName);
      cloneObj.m_Transition = m_Transition;
      cloneObj.m_IsValidTransition = m_IsValidTransition;
      cloneObj.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
      cloneObj.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
      cloneObj.m_Description = null;
      if (m_Description != null) cloneObj.m_Description = (TranslatableStringType) ((LiquidTechnologies.Runtime.XmlObjectBase) m_Description).Clone();
      cloneObj.m_Response = null;
      if (m_Response != null) cloneObj.m_Response = (ResponseGroupType) ((LiquidTechnologies.Runtime.XmlObjectBase) m_Response).Clone();
      cloneObj.m_LeftTerm = null;
      // Each child is deep-cloned. For example, cloning a condition with no Description and no
      // Response gives null for both, plus independent copies of the two terms.
      if (m_LeftTerm != null) cloneObj.m_LeftTerm = (AnyConditionType) ((LiquidTechnologies.Runtime.XmlObjectBase) m_LeftTerm).Clone();
      cloneObj.m_RightTerm = null;
      if (m_RightTerm != null) cloneObj.m_RightTerm = (AnyConditionType) ((LiquidTechnologies.Runtime.XmlObjectBase) m_RightTerm).Clone();
      return cloneObj;
    }
  
    #region Property Accessors
  
    // Namespace
    override protected string TargetNamespace
    {
      get 
      {        
        return "http://www.zalrevel.com/Scenario";
      }
    }
  
    // Transition
    [LiquidTechnologies.Runtime.AttributeInfoEnumAttribute("Transition", "", "IsValidTransition", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
    public Enumerations.TransitionEnum Transition
    {
      get 
      {
        // Throws only after IsValidTransition has been set to false, because Init starts the flag
        // as true.
        if (!m_IsValidTransition) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
        return m_Transition;
      }
      set { 
        m_Transition = value;
        m_IsValidTransition = true;
        NotifyPropertyChanged("Transition");
      }
    }
    public bool IsValidTransition
    {
      get {return m_IsValidTransition;}
      set
      {
        // Turning the flag off resets Transition to NONE. Turning it back on keeps NONE, not the
        // earlier value.
        if (value != m_IsValidTransition)
        {
          m_Transition = Enumerations.TransitionEnum.NONE;
          m_IsValidTransition = value;
        }
      }
    }
  
    // NextExecutionElementStorageId
    [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", LiquidTechnologies.Runtime.Conversions.ConversionType.UI4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
    public uint NextExecutionElementStorageId
    {
      get 
      {
        if (!m_IsValidNextExecutionElementStorageId) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
        return m_NextExecutionElementStorageId;
      }
      set { 
        m_IsValidNextExecutionElementStorageId = true;
        m_NextExecutionElementStorageId = value;
        NotifyPropertyChanged("NextExecutionElementStorageId");
      }
    }
    public bool IsValidNextExecutionElementStorageId
    {
      get {return m_IsValidNextExecutionElementStorageId;}
      set
      {
        // A real flag change resets the id to 0. For example, after setting the id to 7, setting
        // the flag to false makes the stored id 0. Setting the flag to false a second time does
        // nothing.
        if (value != m_IsValidNextExecutionElementStorageId)
        {
          m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidNextExecutionElementStorageId = value;
        }
      }
    }
  
    // Description
    [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Description", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.TranslatableStringType))]
    public TranslatableStringType Description
    {
      get { return m_Description; }
      set 
      { 
        // Description is optional, and null removes it.
        if (value == null) m_Description = null;
        else
        {
          // The assigned description is renamed to "Description" in place before it is stored.
          SetElementName(value, "Description");        
          m_Description = value;
        }
        NotifyPropertyChanged("Description");
      }
    }
  
    // Response
    [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Response", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.ResponseGroupType))]
    public ResponseGroupType Response
    {
      get { return m_Response; }
      set 
      { 
        // Response follows the same pattern: null removes it, and otherwise the object is renamed
        // to "Response".
        if (value == null) m_Response = null;
        else
        {
          SetElementName(value, "Response");        
          m_Response = value;
        }
        NotifyPropertyChanged("Response");
      }
    }
  
    // LeftTerm
    [LiquidTechnologies.Runtime.ElementInfoSeqClsMndAttribute("LeftTerm", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.AnyConditionType), false)]
    public AnyConditionType LeftTerm
    {
      get { return m_LeftTerm; }
      set
      {
        // The value goes to Throw_IfPropertyIsNull first. The rename below is guarded, so a null
        // value never reaches SetElementName.
        Throw_IfPropertyIsNull(value, "LeftTerm");
        if (value != null) SetElementName(value, "LeftTerm");        
        m_LeftTerm = value;
        NotifyPropertyChanged("LeftTerm");
      }
    }
  
    // RightTerm
    [LiquidTechnologies.Runtime.ElementInfoSeqClsMndAttribute("RightTerm", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.AnyConditionType), false)]
    public AnyConditionType RightTerm
    {
      get { return m_RightTerm; }
      set
      {
        // Same as LeftTerm, except the assigned object is renamed to "RightTerm" so it is written
        // under that element.
        Throw_IfPropertyIsNull(value, "RightTerm");
        if (value != null) SetElementName(value, "RightTerm");        
        m_RightTerm = value;
        NotifyPropertyChanged("RightTerm");
      }
    }
  
    #endregion

    public override string Namespace {
      get 
      { 
        // Kept equal to TargetNamespace, which returns the same literal.
        return "http://www.zalrevel.com/Scenario";
      }
    }
  
    #region Introspection
  
    public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
    {
      return this;
    } 
  
    #endregion
    
  }  
}
