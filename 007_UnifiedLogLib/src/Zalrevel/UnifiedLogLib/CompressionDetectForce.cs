/*
 * Eight classes model XML elements that each hold a text "value" attribute, an enumerated "unit"
 * attribute and a text body, all in the empty namespace. Every class is built the same way: a
 * constructor stores the element name and calls Init, which clears all fields. Setters for Value
 * and Unit store a field and raise its paired validity flag, and the getters throw
 * LtInvalidStateException while that flag is down. The flags, not the field contents, decide
 * whether an attribute counts as present, and switching a flag either way wipes the stored
 * attribute. PrimitiveValue has no flag and can always be read, and Clone copies fields and flags
 * into a new instance with the same element name.
 */
using System;
using LiquidTechnologies.Runtime;
using Zalrevel.UnifiedLogLib;
#pragma warning disable 1591
namespace Zalrevel.UnifiedLogLib
{
  // Schema Object Model Classes

  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionDetectForce", "", true, false, false)]
  public class CompressionDetectForce : XmlCommonBase
  {
      /// <summary>
      /// Presence flag for the "value" attribute. It alone decides whether Value can be read, so an
      /// empty string assigned through Value still counts as present.
      /// </summary>
      protected bool m_IsValidValue;
      /// <summary>
      /// Stored text of the "value" attribute, kept as a string with no parsing here. It only means
      /// something while m_IsValidValue is true.
      /// </summary>
      protected string m_Value;

      /// <summary>
      /// Init and IsValidUnit write TYPEUnit.None here as the reset value. None does not by itself
      /// mean the unit is absent, because assigning Unit = None also raises the flag.
      /// </summary>
      protected Enumerations.TYPEUnit m_Unit;
      /// <summary>
      /// Presence flag for the unit. Init clears it and the Unit setter raises it.
      /// </summary>
      protected bool m_IsValidUnit;

      /// <summary>
      /// Text body of the element, with no presence flag, so an element that never gets content
      /// reads back as the empty string set in Init.
      /// </summary>
      protected string _primitiveValue;

      /// <summary>
      /// The default element name is the same string as the name in the class-level
      /// XmlObjectInfoAttribute.
      /// </summary>
      public CompressionDetectForce()
      {
      _elementName = "CompressionDetectForce";
      Init();
      }

      /// <summary>
      /// Lets the same shape be used under another element name. Clone uses this constructor so the
      /// copy keeps the original's name.
      /// </summary>
      public CompressionDetectForce(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Puts the object in its empty state: both attributes absent and no text. It runs from both
      /// constructors after _elementName is set, so Clone's copy also passes through it before its
      /// fields are overwritten.
      /// </summary>
      protected override void Init()
      {
      // Sets Registration.iRegistrationIndicator to 0 each time an instance is built, including
      // each copy made by Clone.
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      /// <summary>
      /// Builds the copy through the name-taking constructor so _elementName carries over, then
      /// overwrites the defaults that Init left with this instance's five fields. Setters only
      /// replace fields, so later changes to either object do not show in the other.
      /// </summary>
      public override object Clone()
      {
      CompressionDetectForce copy = new CompressionDetectForce(_elementName);
      copy.m_Value = m_Value;
      // Each flag is copied with its field. If a field were copied without its flag, the copy
      // would throw on read even though the data is there.
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      /// <summary>
      /// Reports the empty namespace, the same as Namespace below.
      /// </summary>
      protected override string TargetNamespace
      {
        get { return "";}
      }


       /// <summary>
       /// The metadata links the XML attribute named "value" to the IsValidValue flag property and
       /// to a string conversion under the Preserve whitespace rule.
       /// </summary>
       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // Reading an absent attribute raises an error instead of returning an empty string, so
      // callers test IsValidValue first.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      // Passes the incoming text through the Preserve whitespace rule before storing it, the same
      // rule PrimitiveValue uses.
      value = WhitespaceUtils.Preserve(value);
      // Any assignment, an empty string included, marks the attribute present.
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Only a real change does anything, and setting the flag to its current value leaves m_Value
      // alone. Example: after Value = "30", IsValidValue = true keeps "30", but IsValidValue =
      // false followed by true leaves Value reading "".
      if (value != m_IsValidValue)
      {
      // The text is cleared on both transitions, so a flag turned back on never brings back an
      // older value.
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       /// <summary>
       /// The unit is converted to and from text by the Enumerations methods TYPEUnitFromString and
       /// TYPEUnitToString named here, with IsValidUnit as its presence flag.
       /// </summary>
       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      // Same rule as Value: an absent unit throws instead of returning None.
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // Any TYPEUnit is accepted, None included, and it marks the unit present.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      // As with IsValidValue, an unchanged flag is ignored. Example: Unit set to some unit, then
      // IsValidUnit = false and true again, reads None.
      if (value != m_IsValidUnit)
      {
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       /// <summary>
       /// Metadata for the element's text body: a string conversion under the Preserve rule, and no
       /// flag property, unlike the two attributes.
       /// </summary>
       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      // Never throws, and returns the empty string until content is set.
      get
      {
      return _primitiveValue;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      /// <summary>
      /// Namespace and TargetNamespace both return the empty string.
      /// </summary>
      public override string Namespace
      {
      get { return "";}
      }

      /// <summary>
      /// Returns the instance itself as its XmlObjectBase.
      /// </summary>
      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Same layout as CompressionDetectForce under the element name
  /// CompressionInactivityLevel0TimeoutCPR. Fields, flags and reset rules match one for one, so a
  /// change to the pattern in one class has to be repeated in the others.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionInactivityLevel0TimeoutCPR", "", true, false, false)]
  public class CompressionInactivityLevel0TimeoutCPR : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionInactivityLevel0TimeoutCPR()
      {
      _elementName = "CompressionInactivityLevel0TimeoutCPR";
      Init();
      }

      public CompressionInactivityLevel0TimeoutCPR(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Clears both attributes and the body. It runs from both constructors, after the element
      /// name is stored.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // The copy keeps the element name given to this instance, even when that name differs from
      // the default.
      CompressionInactivityLevel0TimeoutCPR copy = new CompressionInactivityLevel0TimeoutCPR(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // Throws while the "value" attribute is absent, including on a freshly built instance.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Example: Value = "15", then IsValidValue = false, clears the text, and a later
      // IsValidValue = true makes Value read "".
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // Assigning a unit always raises the flag, so reading Unit afterwards never throws.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      if (value != m_IsValidUnit)
      {
      // The unit goes back to None whenever the flag actually changes.
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      // The body has no presence flag and reads "" until it is set.
      return _primitiveValue;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Element class for CompressionInactivityLevel0TimeoutVentilationsOnly, with the same attribute
  /// and body handling as the classes above.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionInactivityLevel0TimeoutVentilationsOnly", "", true, false, false)]
  public class CompressionInactivityLevel0TimeoutVentilationsOnly : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionInactivityLevel0TimeoutVentilationsOnly()
      {
      _elementName = "CompressionInactivityLevel0TimeoutVentilationsOnly";
      Init();
      }

      public CompressionInactivityLevel0TimeoutVentilationsOnly(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Both attribute flags start false, so Value and Unit throw until they are assigned.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // The flags are copied as they are, so an absent attribute stays absent in the copy.
      CompressionInactivityLevel0TimeoutVentilationsOnly copy = new CompressionInactivityLevel0TimeoutVentilationsOnly(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // Presence is taken from the flag, not from m_Value being empty.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Setting the flag to the value it already has keeps the stored text.
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // The flag is raised even when the value is None.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      if (value != m_IsValidUnit)
      {
      // Resets the unit on each change of the flag, so re-enabling it gives None and not the
      // earlier unit.
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      return _primitiveValue;
      }
      set
      {
      // Whitespace in the body follows the same Preserve rule as the "value" attribute.
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Element class for CompressionInactivityLevel1Timeout, with the same value, unit and text
  /// handling as the classes above.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionInactivityLevel1Timeout", "", true, false, false)]
  public class CompressionInactivityLevel1Timeout : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionInactivityLevel1Timeout()
      {
      _elementName = "CompressionInactivityLevel1Timeout";
      Init();
      }

      public CompressionInactivityLevel1Timeout(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Returns the instance to its empty state: no value, no unit, empty body.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // The copy starts from Init's defaults, and these assignments then replace all five fields.
      CompressionInactivityLevel1Timeout copy = new CompressionInactivityLevel1Timeout(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // Callers check IsValidValue before reading to avoid LtInvalidStateException.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Example: a fresh instance given IsValidValue = true reads "" from Value, because the text
      // was cleared as the flag rose.
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // Assigning the unit both stores it and marks it present.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      // A flag that does not change leaves the stored unit as it is.
      if (value != m_IsValidUnit)
      {
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      return _primitiveValue;
      }
      set
      {
      // Stored after the Preserve whitespace rule has been applied, with no flag involved.
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Element class for CompressionInactivityLevel2Timeout, built on the same value, unit and body
  /// pattern.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionInactivityLevel2Timeout", "", true, false, false)]
  public class CompressionInactivityLevel2Timeout : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionInactivityLevel2Timeout()
      {
      _elementName = "CompressionInactivityLevel2Timeout";
      Init();
      }

      public CompressionInactivityLevel2Timeout(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Sets the defaults that every constructor and every Clone copy starts from.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // Built with the current element name so a custom name survives the copy.
      CompressionInactivityLevel2Timeout copy = new CompressionInactivityLevel2Timeout(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // An absent value is reported by throwing, never by a null or sentinel return.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Both attribute flags share one rule: a real change wipes the stored field, and a repeated
      // setting does nothing.
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // Storing the unit raises the flag in the same step, so the two never disagree after an
      // assignment.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      if (value != m_IsValidUnit)
      {
      // Example: a unit assigned, then IsValidUnit = false, leaves None stored and makes Unit
      // throw until it is reassigned.
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      return _primitiveValue;
      }
      set
      {
      // The body text always passes through the Preserve rule before it is stored.
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Element class for CompressionInactivityLevel3Timeout, with the same attribute flags and reset
  /// rules as the classes above.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionInactivityLevel3Timeout", "", true, false, false)]
  public class CompressionInactivityLevel3Timeout : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionInactivityLevel3Timeout()
      {
      _elementName = "CompressionInactivityLevel3Timeout";
      Init();
      }

      public CompressionInactivityLevel3Timeout(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Clears the value, the unit, both flags and the body.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // The fields are copied after construction, so the copy's Init defaults do not survive.
      CompressionInactivityLevel3Timeout copy = new CompressionInactivityLevel3Timeout(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // While the flag is down the getter throws, whatever text m_Value holds.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Changing the flag clears m_Value in both directions.
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // Any unit passed in is stored without a range check.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      if (value != m_IsValidUnit)
      {
      // Turning the flag on or off resets the unit to None.
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      return _primitiveValue;
      }
      set
      {
      // Unlike Value, setting the body raises no flag, because it has none.
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Element class for CompressionRateMax, sharing the same value, unit and text handling.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionRateMax", "", true, false, false)]
  public class CompressionRateMax : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionRateMax()
      {
      _elementName = "CompressionRateMax";
      Init();
      }

      public CompressionRateMax(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Both constructors call this after the element name is stored.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // The copy gets the element name, the five fields and both flags.
      CompressionRateMax copy = new CompressionRateMax(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // The value must have been assigned, or its flag raised, before it can be read.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // A repeated flag setting is ignored and a changed one clears the text.
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // The unit is stored first and then flagged present.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      if (value != m_IsValidUnit)
      {
      // The unit is reset to None on each real flag change.
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      return _primitiveValue;
      }
      set
      {
      // The body is stored under the Preserve whitespace rule.
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


  /// <summary>
  /// Element class for CompressionRateMin, the last one here, with the same layout as
  /// CompressionRateMax and the others.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionRateMin", "", true, false, false)]
  public class CompressionRateMin : XmlCommonBase
  {
      protected bool m_IsValidValue;
      protected string m_Value;

      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;

      protected string _primitiveValue;

      public CompressionRateMin()
      {
      _elementName = "CompressionRateMin";
      Init();
      }

      public CompressionRateMin(string elementName)
      {
      _elementName = elementName;
      Init();
      }

      /// <summary>
      /// Starts with no value, no unit and an empty body.
      /// </summary>
      protected override void Init()
      {
      Registration.iRegistrationIndicator = 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
      }

      public override object Clone()
      {
      // The copy keeps the element name and every field, flags included.
      CompressionRateMin copy = new CompressionRateMin(_elementName);
      copy.m_Value = m_Value;
      copy.m_IsValidValue = m_IsValidValue;
      copy.m_Unit = m_Unit;
      copy.m_IsValidUnit = m_IsValidUnit;
      copy._primitiveValue = _primitiveValue;
      return copy;
      }

      protected override string TargetNamespace
      {
        get { return "";}
      }


       [AttributeInfoPrimitive("value", "",
      "IsValidValue",
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "", "",
      -1L, -1L, -1L, null)]

      public string Value
      {
      get
      {
      // Throws until the value has been set or its flag raised.
      if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      return m_Value;
      }
      set
      {
      value = WhitespaceUtils.Preserve(value);
      m_IsValidValue = true;
      m_Value = value;
      }
      }

      public bool IsValidValue
      {
      get { return m_IsValidValue; }
      set {
      // Example: Value = "100", then IsValidValue = true, keeps "100" because the flag did not
      // change.
      if (value != m_IsValidValue)
      {
      m_Value = "";
      m_IsValidValue = value;
   
      }
      }
      }


       [AttributeInfoEnum("unit", "",
       "IsValidUnit",
        typeof (Enumerations),"TYPEUnitFromString", "TYPEUnitToString",null)]

      public Enumerations.TYPEUnit Unit
      {
      get
      {
      if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      return m_Unit;
      }
      set
      {
      // Setting the unit always makes it present.
      m_Unit = value;
      m_IsValidUnit = true;
      }
      }

      public bool IsValidUnit
      {
      get { return m_IsValidUnit; }
      set {
      // The unit goes back to None when the flag changes.
      if (value != m_IsValidUnit)
      {
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = value;
   
      }
      }
      }


       [PrimitiveValueInfoAttribute(
      Conversions.ConversionType.String,null , WhitespaceUtils.WhitespaceRule.Preserve, "",
      -1L, -1L, "", "",
      "",  "",
      -1L, -1L, -1L)]

      public string PrimitiveValue
      {
      get
      {
      return _primitiveValue;
      }
      set
      {
      // The body text passes through the Preserve rule and can always be read.
      value = WhitespaceUtils.Preserve(value);
      _primitiveValue = value;
      }
      }


      public override string Namespace
      {
      get { return "";}
      }

      public override XmlObjectBase GetBase()
      {
      return this;
      }

  
  }


}
#pragma warning restore 1591
