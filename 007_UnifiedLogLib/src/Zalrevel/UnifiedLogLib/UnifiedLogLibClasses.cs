/*
 * Defines XML-bound data classes for the Liquid Technologies runtime, which reads the attribute
 * annotations on each class and property to map it to an element and its attributes. Four classes
 * share one shape: an optional value attribute, an optional unit attribute and the element's text
 * content. Each class resets its fields in Init, which both constructors call after storing the
 * element name. Clone builds a copy through the element-name constructor and then copies fields
 * directly. Optional attributes pair a field with a validity flag: reading an unset one throws
 * LtInvalidStateException, assigning it sets the flag, and toggling the flag resets the field.
 * ParameterValuesType and ParticipantsType hold collections of ParameterValueType and
 * ParticipantType, and their Clone copies each member.
 */
using System;
using LiquidTechnologies.Runtime;
using ConversionType =  LiquidTechnologies.Runtime.Conversions.ConversionType;
using WhitespaceRule =  LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule;
namespace Zalrevel.UnifiedLogLib
{
  /// <summary>
  /// Binds the class to the element name NumPreVentilations with an empty namespace; the
  /// parameterless constructor uses the same literal, so the two must be changed together.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "NumPreVentilations", "", true, false, false)]
  public class NumPreVentilations : XmlCommonBase
  {
    /// <summary>
    /// False means the value attribute is absent, and the Value getter then throws instead of
    /// returning m_Value.
    /// </summary>
    protected bool m_IsValidValue;
    /// <summary>
    /// Only meaningful while m_IsValidValue is true; it is reset to "" by Init and by any change of
    /// that flag.
    /// </summary>
    protected string m_Value;
    /// <summary>
    /// Holds TYPEUnit.None whenever the unit is unset, because Init and every toggle of
    /// m_IsValidUnit write None here.
    /// </summary>
    protected Enumerations.TYPEUnit m_Unit;
    protected bool m_IsValidUnit;
    /// <summary>
    /// Text content of the element, kept apart from the value attribute; it has no validity flag
    /// and reads "" until set.
    /// </summary>
    protected string _primitiveValue;
    public NumPreVentilations() : base()
    {
      this._elementName = "NumPreVentilations";
      this.Init();
    }
    /// <summary>
    /// Lets the same type be bound under another element name; Clone uses this overload so that a
    /// copy keeps its source's name.
    /// </summary>
    public NumPreVentilations(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    /// <summary>
    /// Puts every field back to its unset state: empty strings, TYPEUnit.None and false flags. It
    /// never touches _elementName, so the name each constructor stores before calling it survives.
    /// </summary>
    protected override void Init()
    {
      // Zeroes Registration.iRegistrationIndicator on every construction, before any field of this
      // object is reset.
      Registration.iRegistrationIndicator = 0;
      this.m_Value = "";
      this.m_IsValidValue = false;
      this.m_Unit = Enumerations.TYPEUnit.None;
      this.m_IsValidUnit = false;
      this._primitiveValue = "";
    }
    
    /// <summary>
    /// Init runs on the copy first, then each field is copied directly rather than through the
    /// setters. A setter would mark its attribute valid, so going through the fields keeps an unset
    /// attribute unset in the copy. Strings are immutable and the unit is an enum, so the copy
    /// shares nothing mutable with the source.
    /// </summary>
    public override System.Object Clone()
    {
      NumPreVentilations c = new NumPreVentilations(this._elementName);
      c.m_Value = this.m_Value;
      c.m_IsValidValue = this.m_IsValidValue;
      c.m_Unit = this.m_Unit;
      c.m_IsValidUnit = this.m_IsValidUnit;
      c._primitiveValue = this._primitiveValue;
      return c;
    }
    
    /// <summary>
    /// Together with Namespace, this returns "", so neither the element nor its attributes are
    /// bound to an XML namespace.
    /// </summary>
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    /// <summary>
    /// The third argument gives the validity property's name, IsValidValue, as a string, so it must
    /// match that property if either is renamed.
    /// </summary>
    [AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Value
    {
      get
      {
        // Example: on a new object this throws; after Value = "3" it returns "3".
        if (m_IsValidValue)
          return m_Value;
        else
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      }
      set
      {
        // Passed through WhitespaceUtils.Preserve to match the WSR_Preserve rule declared on the
        // attribute, and only then is the flag set and the field stored.
        value = WhitespaceUtils.Preserve(value);
        m_IsValidValue = true;
        m_Value = value;
      }
    }
    /// <summary>
    /// Only a change of state has an effect: assigning the current flag again leaves m_Value alone,
    /// while any toggle clears it to "". Example: after Value = "3", setting this false and then
    /// true makes Value return "", not "3".
    /// </summary>
    public bool IsValidValue
    {
      get { return m_IsValidValue; }
      set
      {
        if(value != m_IsValidValue)
        {
          m_Value = "";
          m_IsValidValue = value;
        }
      }
    }
    /// <summary>
    /// Conversion to and from text uses the Enumerations methods named TYPEUnitFromString and
    /// TYPEUnitToString, and validity uses IsValidUnit. All three are given as strings, so they
    /// must match the real member names.
    /// </summary>
    [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if (m_IsValidUnit)
          return m_Unit;
        else
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      }
      // Assigning any member, None included, marks the unit as present, so a written None is not
      // the same as an absent unit.
      set
      {
        m_Unit = value;
        m_IsValidUnit = true;
      }
    }
    /// <summary>
    /// Follows the same rule as IsValidValue: a toggle in either direction resets m_Unit to None.
    /// As a result, IsValidUnit = true on a fresh object makes Unit return None rather than throw.
    /// </summary>
    public bool IsValidUnit
    {
      get { return m_IsValidUnit; }
      set
      {
        if(value != m_IsValidUnit)
        {
          m_Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }
    /// <summary>
    /// This is the text content of the element. With no validity flag it can always be read, and it
    /// returns "" until set.
    /// </summary>
    [PrimitiveValueInfo(ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
    public string PrimitiveValue
    {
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
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    /// <summary>
    /// Returns the object itself, so the runtime works on this instance directly.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Bound to the lowercase element name param, which the parameterless constructor repeats.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "param", "", true, false, false)]
  public class Param : XmlCommonBase
  {
    /// <summary>
    /// The type attribute has no validity flag, so reading it never throws and it starts as "".
    /// </summary>
    protected string m_Type;
    protected bool m_IsValidValue;
    protected string m_Value;
    /// <summary>
    /// Backs the units attribute; the ventilation classes name theirs unit, so the two are not
    /// interchangeable when mapping XML.
    /// </summary>
    protected Enumerations.TYPEUnit m_Units;
    protected bool m_IsValidUnits;
    public Param() : base()
    {
      this._elementName = "param";
      this.Init();
    }
    public Param(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    /// <summary>
    /// Resets type to "", value to unset and units to unset None; Param has no text-content field
    /// to reset.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Type = "";
      this.m_Value = "";
      this.m_IsValidValue = false;
      this.m_Units = Enumerations.TYPEUnit.None;
      this.m_IsValidUnits = false;
    }
    
    /// <summary>
    /// Copies the fields directly, like the other Clone methods, so the validity of value and units
    /// carries over unchanged.
    /// </summary>
    public override System.Object Clone()
    {
      Param c = new Param(this._elementName);
      c.m_Type = this.m_Type;
      c.m_Value = this.m_Value;
      c.m_IsValidValue = this.m_IsValidValue;
      c.m_Units = this.m_Units;
      c.m_IsValidUnits = this.m_IsValidUnits;
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    /// <summary>
    /// This overload takes no validity property name, unlike the one on Value, and the property has
    /// no matching IsValid flag.
    /// </summary>
    [AttributeInfoPrimitive("type", "", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Type
    {
      get
      {
        return m_Type;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_Type = value;
      }
    }
    [AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Value
    {
      get
      {
        if (m_IsValidValue)
          return m_Value;
        else
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_IsValidValue = true;
        m_Value = value;
      }
    }
    /// <summary>
    /// A toggle clears m_Value to "", so re-enabling the flag after a value was set yields ""
    /// rather than the old text.
    /// </summary>
    public bool IsValidValue
    {
      get { return m_IsValidValue; }
      set
      {
        if(value != m_IsValidValue)
        {
          m_Value = "";
          m_IsValidValue = value;
        }
      }
    }
    /// <summary>
    /// The enum conversion and the validity flag are named by string here as well, pointing at
    /// IsValidUnits rather than IsValidUnit.
    /// </summary>
    [AttributeInfoEnum("units", "", "IsValidUnits", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Units
    {
      get
      {
        if (m_IsValidUnits)
          return m_Units;
        else
          throw new LtInvalidStateException("The Property units is not valid. Set unitsValid = true");
      }
      set
      {
        m_Units = value;
        m_IsValidUnits = true;
      }
    }
    /// <summary>
    /// A toggle in either direction resets m_Units to None, in the same way as the unit flags of
    /// the ventilation classes.
    /// </summary>
    public bool IsValidUnits
    {
      get { return m_IsValidUnits; }
      set
      {
        if(value != m_IsValidUnits)
        {
          m_Units = Enumerations.TYPEUnit.None;
          m_IsValidUnits = value;
        }
      }
    }
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// A reporter attribute plus a sequence of ParameterValue children, each bound to
  /// ParameterValueType.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "ParameterValuesType", "", true, false, false)]
  public class ParameterValuesType : XmlCommonBase
  {
    /// <summary>
    /// Plain attribute with no validity flag; it reads "" until set.
    /// </summary>
    protected string m_Reporter;
    protected XmlObjectCollection<ParameterValueType> m_ParameterValueCol;
    public ParameterValuesType() : base()
    {
      this._elementName = "ParameterValuesType";
      this.Init();
    }
    public ParameterValuesType(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Reporter = "";
      // A fresh collection is created on every Init with child name ParameterValue and bounds 1
      // and -1; ParticipantsType passes 0 where this passes 1.
      this.m_ParameterValueCol = new  XmlObjectCollection<ParameterValueType>("ParameterValue", "", 1, -1, false);
    }
    
    /// <summary>
    /// The copy's Init has just created an empty collection, so each source member is cloned and
    /// appended in order. The cast is needed because Clone returns object. Editing a child of the
    /// copy leaves the source's children unchanged.
    /// </summary>
    public override System.Object Clone()
    {
      ParameterValuesType c = new ParameterValuesType(this._elementName);
      c.m_Reporter = this.m_Reporter;
      foreach(ParameterValueType member in this.m_ParameterValueCol)
        c.m_ParameterValueCol.Add((ParameterValueType)member.Clone());
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    [AttributeInfoPrimitive("Reporter", "", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Reporter
    {
      get
      {
        return m_Reporter;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_Reporter = value;
      }
    }
    /// <summary>
    /// Only a getter is exposed, so callers add and remove children through the returned
    /// collection, and Init is the only place the reference is replaced.
    /// </summary>
    [ElementInfoSeqClsCol("ParameterValue", "", XmlObjectBase.XmlElementType.XET_none)]
    public XmlObjectCollection<ParameterValueType> ParameterValueCol
    {
      get { return this.m_ParameterValueCol; }
    }
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Besides the runtime interface, this type also implements IGradeableLogItemType and ICloneable.
  /// Its two grade attributes are optional and each has its own flag, so either, both or neither
  /// may be present.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "ParameterValueType", "", true, true, false)]
  public class ParameterValueType : XmlCommonBase, LiquidTechnologies.Runtime.XmlObjectInterface, IGradeableLogItemType, ICloneable
  {
    protected bool m_IsValidNumericGrade;
    /// <summary>
    /// Holds 0 whenever the numeric grade is unset, because Init and every toggle of
    /// m_IsValidNumericGrade write 0.
    /// </summary>
    protected int m_NumericGrade;
    protected bool m_IsValidStringGrade;
    protected string m_StringGrade;
    protected string m_ParamId;
    protected string m_ParamValue;
    public ParameterValueType() : base()
    {
      this._elementName = "ParameterValueType";
      this.Init();
    }
    public ParameterValueType(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      // Resets both grades to unset (0 and "") and both ids to "".
      Registration.iRegistrationIndicator = 0;
      this.m_NumericGrade = 0;
      this.m_IsValidNumericGrade = false;
      this.m_StringGrade = "";
      this.m_IsValidStringGrade = false;
      this.m_ParamId = "";
      this.m_ParamValue = "";
    }
    
    /// <summary>
    /// Copies both grade flags along with their values, so a grade that is absent in the source
    /// stays absent in the copy.
    /// </summary>
    public override System.Object Clone()
    {
      ParameterValueType c = new ParameterValueType(this._elementName);
      c.m_NumericGrade = this.m_NumericGrade;
      c.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
      c.m_StringGrade = this.m_StringGrade;
      c.m_IsValidStringGrade = this.m_IsValidStringGrade;
      c.m_ParamId = this.m_ParamId;
      c.m_ParamValue = this.m_ParamValue;
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    /// <summary>
    /// Declared with the non-negative integer conversion and the collapse whitespace rule, while
    /// the string attributes use preserve. The setter itself stores the int as given.
    /// </summary>
    [AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", ConversionType.CNV_NonNegativeInteger, null, WhitespaceRule.WSR_Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public int NumericGrade
    {
      get
      {
        if (m_IsValidNumericGrade)
          return m_NumericGrade;
        else
          throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
      }
      set
      {
        // The value is an int, so no whitespace step comes before the flag is set.
        m_IsValidNumericGrade = true;
        m_NumericGrade = value;
      }
    }
    public bool IsValidNumericGrade
    {
      get { return m_IsValidNumericGrade; }
      set
      {
        // Toggling in either direction resets the grade to 0. Example: after NumericGrade = 7,
        // setting the flag false and then true makes NumericGrade return 0.
        if(value != m_IsValidNumericGrade)
        {
          m_NumericGrade = 0;
          m_IsValidNumericGrade = value;
        }
      }
    }
    [AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string StringGrade
    {
      get
      {
        if (m_IsValidStringGrade)
          return m_StringGrade;
        else
          throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_IsValidStringGrade = true;
        m_StringGrade = value;
      }
    }
    public bool IsValidStringGrade
    {
      get { return m_IsValidStringGrade; }
      // Follows the same toggle rule as the numeric grade, with "" as the reset value.
      set
      {
        if(value != m_IsValidStringGrade)
        {
          m_StringGrade = "";
          m_IsValidStringGrade = value;
        }
      }
    }
    /// <summary>
    /// Neither ParamId nor ParamValue has a validity flag; both read "" until set and never throw.
    /// </summary>
    [AttributeInfoPrimitive("ParamId", "", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string ParamId
    {
      get
      {
        return m_ParamId;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_ParamId = value;
      }
    }
    [AttributeInfoPrimitive("ParamValue", "", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string ParamValue
    {
      get
      {
        return m_ParamValue;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_ParamValue = value;
      }
    }
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// A sequence of Person children, each bound to ParticipantType, with no attributes of its own.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "ParticipantsType", "", true, false, false)]
  public class ParticipantsType : XmlCommonBase
  {
    protected XmlObjectCollection<ParticipantType> m_PersonCol;
    public ParticipantsType() : base()
    {
      this._elementName = "ParticipantsType";
      this.Init();
    }
    public ParticipantsType(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // The Person collection is created with bounds 0 and -1, so an empty list is a valid
      // starting state.
      this.m_PersonCol = new  XmlObjectCollection<ParticipantType>("Person", "", 0, -1, false);
    }
    
    /// <summary>
    /// Each participant is cloned and appended to the empty collection that Init created on the
    /// copy, which keeps the source's order.
    /// </summary>
    public override System.Object Clone()
    {
      ParticipantsType c = new ParticipantsType(this._elementName);
      foreach(ParticipantType member in this.m_PersonCol)
        c.m_PersonCol.Add((ParticipantType)member.Clone());
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    [ElementInfoSeqClsCol("Person", "", XmlObjectBase.XmlElementType.XET_none)]
    public XmlObjectCollection<ParticipantType> PersonCol
    {
      get { return this.m_PersonCol; }
    }
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "ParticipantType", "", true, false, false)]
  public class ParticipantType : XmlCommonBase
  {
    /// <summary>
    /// The Name attribute has no validity flag and reads "" until set.
    /// </summary>
    protected string m_Name;
    protected bool m_IsValidRole;
    protected string m_Role;
    /// <summary>
    /// Holds the repeated ReporterId child elements as plain strings rather than as objects.
    /// </summary>
    protected XmlSimpleTypeCollection<string> m_ReporterIdCol;
    public ParticipantType() : base()
    {
      this._elementName = "ParticipantType";
      this.Init();
    }
    public ParticipantType(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Name = "";
      this.m_Role = "";
      this.m_IsValidRole = false;
      // The string collection uses the preserve whitespace rule. Its PrimitiveRestrictions
      // arguments repeat the empty strings and -1 values passed in the attribute annotations of
      // this file's other properties.
      this.m_ReporterIdCol = new  XmlSimpleTypeCollection<string>("ReporterId", "", ConversionType.CNV_String, 0, -1, null, WhitespaceRule.WSR_Preserve, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
    }
    
    public override System.Object Clone()
    {
      ParticipantType c = new ParticipantType(this._elementName);
      c.m_Name = this.m_Name;
      c.m_Role = this.m_Role;
      c.m_IsValidRole = this.m_IsValidRole;
      // Each string is added by reference; strings are immutable, so the copy's list can still
      // change without affecting the source.
      foreach(System.String member in this.m_ReporterIdCol)
        c.m_ReporterIdCol.Add(member);
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    [AttributeInfoPrimitive("Name", "", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Name
    {
      get
      {
        return m_Name;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_Name = value;
      }
    }
    /// <summary>
    /// Role is optional and named by IsValidRole, unlike Name.
    /// </summary>
    [AttributeInfoPrimitive("Role", "", "IsValidRole", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Role
    {
      get
      {
        if (m_IsValidRole)
          return m_Role;
        else
          throw new LtInvalidStateException("The Property Role is not valid. Set RoleValid = true");
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_IsValidRole = true;
        m_Role = value;
      }
    }
    public bool IsValidRole
    {
      get { return m_IsValidRole; }
      // A toggle clears m_Role to "", so turning the flag on without assigning a role makes Role
      // return "".
      set
      {
        if(value != m_IsValidRole)
        {
          m_Role = "";
          m_IsValidRole = value;
        }
      }
    }
    /// <summary>
    /// Maps the ReporterId children directly from the string collection; no validity flag applies
    /// to a collection.
    /// </summary>
    [ElementInfoSeqPrimCol("ReporterId", "")]
    public XmlSimpleTypeCollection<string> ReporterIdCol
    {
      get { return this.m_ReporterIdCol; }
    }
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Same shape and rules as NumPreVentilations, with optional value and unit attributes plus text
  /// content; only the element name differs.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "PreVentilationsMax", "", true, false, false)]
  public class PreVentilationsMax : XmlCommonBase
  {
    protected bool m_IsValidValue;
    protected string m_Value;
    protected Enumerations.TYPEUnit m_Unit;
    protected bool m_IsValidUnit;
    protected string _primitiveValue;
    public PreVentilationsMax() : base()
    {
      this._elementName = "PreVentilationsMax";
      this.Init();
    }
    public PreVentilationsMax(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Value = "";
      this.m_IsValidValue = false;
      this.m_Unit = Enumerations.TYPEUnit.None;
      this.m_IsValidUnit = false;
      this._primitiveValue = "";
    }
    
    /// <summary>
    /// Copies flags and values directly, so a copy keeps the source's valid and unset states
    /// exactly.
    /// </summary>
    public override System.Object Clone()
    {
      PreVentilationsMax c = new PreVentilationsMax(this._elementName);
      c.m_Value = this.m_Value;
      c.m_IsValidValue = this.m_IsValidValue;
      c.m_Unit = this.m_Unit;
      c.m_IsValidUnit = this.m_IsValidUnit;
      c._primitiveValue = this._primitiveValue;
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    [AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Value
    {
      get
      {
        if (m_IsValidValue)
          return m_Value;
        else
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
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
      // Any toggle clears m_Value to "", following the same rule as the other value flags.
      set
      {
        if(value != m_IsValidValue)
        {
          m_Value = "";
          m_IsValidValue = value;
        }
      }
    }
    [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if (m_IsValidUnit)
          return m_Unit;
        else
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      }
      set
      {
        m_Unit = value;
        m_IsValidUnit = true;
      }
    }
    public bool IsValidUnit
    {
      get { return m_IsValidUnit; }
      set
      {
        if(value != m_IsValidUnit)
        {
          m_Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }
    /// <summary>
    /// Text content with no validity flag; it reads "" until set.
    /// </summary>
    [PrimitiveValueInfo(ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
    public string PrimitiveValue
    {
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
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Same shape and rules as NumPreVentilations, bound to the element name PreVentilationsMin.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "PreVentilationsMin", "", true, false, false)]
  public class PreVentilationsMin : XmlCommonBase
  {
    protected bool m_IsValidValue;
    protected string m_Value;
    protected Enumerations.TYPEUnit m_Unit;
    protected bool m_IsValidUnit;
    protected string _primitiveValue;
    public PreVentilationsMin() : base()
    {
      this._elementName = "PreVentilationsMin";
      this.Init();
    }
    public PreVentilationsMin(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Value = "";
      this.m_IsValidValue = false;
      this.m_Unit = Enumerations.TYPEUnit.None;
      this.m_IsValidUnit = false;
      this._primitiveValue = "";
    }
    
    /// <summary>
    /// Builds the copy through the element-name constructor and then copies each field directly,
    /// bypassing the setters.
    /// </summary>
    public override System.Object Clone()
    {
      PreVentilationsMin c = new PreVentilationsMin(this._elementName);
      c.m_Value = this.m_Value;
      c.m_IsValidValue = this.m_IsValidValue;
      c.m_Unit = this.m_Unit;
      c.m_IsValidUnit = this.m_IsValidUnit;
      c._primitiveValue = this._primitiveValue;
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    [AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Value
    {
      get
      {
        if (m_IsValidValue)
          return m_Value;
        else
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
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
      set
      {
        if(value != m_IsValidValue)
        {
          m_Value = "";
          m_IsValidValue = value;
        }
      }
    }
    [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if (m_IsValidUnit)
          return m_Unit;
        else
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      }
      set
      {
        m_Unit = value;
        m_IsValidUnit = true;
      }
    }
    public bool IsValidUnit
    {
      get { return m_IsValidUnit; }
      // Toggling resets m_Unit to None before the new flag is stored.
      set
      {
        if(value != m_IsValidUnit)
        {
          m_Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }
    [PrimitiveValueInfo(ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
    public string PrimitiveValue
    {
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
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Same shape and rules as NumPreVentilations, bound to the element name PreVentilationsUsage.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ELGT_none, XmlObjectBase.XmlElementType.XET_none, "PreVentilationsUsage", "", true, false, false)]
  public class PreVentilationsUsage : XmlCommonBase
  {
    protected bool m_IsValidValue;
    protected string m_Value;
    protected Enumerations.TYPEUnit m_Unit;
    protected bool m_IsValidUnit;
    protected string _primitiveValue;
    public PreVentilationsUsage() : base()
    {
      this._elementName = "PreVentilationsUsage";
      this.Init();
    }
    public PreVentilationsUsage(string elementName) : base()
    {
      this._elementName = elementName;
      this.Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Value = "";
      this.m_IsValidValue = false;
      this.m_Unit = Enumerations.TYPEUnit.None;
      this.m_IsValidUnit = false;
      this._primitiveValue = "";
    }
    
    /// <summary>
    /// The copy keeps the source's element name, its validity flags and its text content.
    /// </summary>
    public override System.Object Clone()
    {
      PreVentilationsUsage c = new PreVentilationsUsage(this._elementName);
      c.m_Value = this.m_Value;
      c.m_IsValidValue = this.m_IsValidValue;
      c.m_Unit = this.m_Unit;
      c.m_IsValidUnit = this.m_IsValidUnit;
      c._primitiveValue = this._primitiveValue;
      return c;
    }
    
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }
    [AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
    public string Value
    {
      get
      {
        if (m_IsValidValue)
          return m_Value;
        else
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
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
      // A toggle resets m_Value to "", so re-enabling the flag yields an empty value.
      set
      {
        if(value != m_IsValidValue)
        {
          m_Value = "";
          m_IsValidValue = value;
        }
      }
    }
    [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if (m_IsValidUnit)
          return m_Unit;
        else
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
      }
      set
      {
        m_Unit = value;
        m_IsValidUnit = true;
      }
    }
    public bool IsValidUnit
    {
      get { return m_IsValidUnit; }
      // A toggle resets m_Unit to None, so re-enabling the flag yields None until a unit is
      // assigned.
      set
      {
        if(value != m_IsValidUnit)
        {
          m_Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }
    [PrimitiveValueInfo(ConversionType.CNV_String, null, WhitespaceRule.WSR_Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
    public string PrimitiveValue
    {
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
    public override string Namespace
    {
      get
      {
        return "";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
}
