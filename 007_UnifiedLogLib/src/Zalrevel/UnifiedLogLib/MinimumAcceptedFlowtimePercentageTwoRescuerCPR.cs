/*
 * Models an element that has an optional value attribute and an optional unit attribute, both
 * tracked by IsValid flags, and holds its text content in PrimitiveValue. Each constructor sets
 * the element name and calls Init, which marks both attributes invalid, sets the unit to
 * TYPEUnit.None and empties the text. Value and Unit throw LtInvalidStateException when read while
 * invalid, and become valid as soon as they are assigned. Clone returns a new object under the
 * same element name with all five fields copied.
 */
using System;

using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.XPath;
using LiquidTechnologies.Runtime.Net10;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Root, XmlObjectBase.XmlElementType.Regular, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR")]
	public class MinimumAcceptedFlowtimePercentageTwoRescuerCPR : XmlCommonBase
	{

		#region Protected Members

		protected bool m_IsValidValue;
		protected string m_Value;
		/// <summary>
		/// Holds TYPEUnit.None whenever the unit is absent or has been reset.
		/// </summary>
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		

		#endregion

		#region Construction

		public MinimumAcceptedFlowtimePercentageTwoRescuerCPR() 
		{
			_elementName = "MinimumAcceptedFlowtimePercentageTwoRescuerCPR";
			Init();
		}

		public MinimumAcceptedFlowtimePercentageTwoRescuerCPR(string elementName)
		{
            _elementName = elementName;
            Init();
		}

		/// <summary>
		/// Both constructors run this, so defaults do not depend on which constructor was used.
		/// </summary>
		protected override void Init()
		{
            Registration.iRegistrationIndicator= 0;
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      _primitiveValue = "";
		
		}

		public override object Clone()
		{
			MinimumAcceptedFlowtimePercentageTwoRescuerCPR oTypedElement = new MinimumAcceptedFlowtimePercentageTwoRescuerCPR(this._elementName);

            oTypedElement.m_Value = this.m_Value;
            oTypedElement.m_IsValidValue = this.m_IsValidValue;
            oTypedElement.m_Unit = this.m_Unit;
            oTypedElement.m_IsValidUnit = this.m_IsValidUnit;
            oTypedElement._primitiveValue = this._primitiveValue;

      return oTypedElement;

		}

		#endregion

		#region Implementation

		protected override string TargetNamespace
		{
			get { return ""; }
		}

		#endregion

		#region Public Properties

		[AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string Value 
    { 
   // Assigning Value sets m_IsValidValue as well, and the string keeps its whitespace.
   get { if (!m_IsValidValue) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true"); return m_Value; } set { value = WhitespaceUtils.Preserve(value); m_IsValidValue = true; m_Value = value; }
    }

    public bool IsValidValue
    {
      get { { return m_IsValidValue; } }
      set
      {
        // Only a real change of flag acts, and it resets Value to ""; turning the flag on alone
        // therefore makes "" the valid value.
        if (value != m_IsValidValue)
        {
          m_Value = "";
          m_IsValidValue = value;
        }
      }
    } 
    
		/// <summary>
		/// Enum values pass to and from attribute text through Enumerations.TYPEUnitFromString and
		/// TYPEUnitToString.
		/// </summary>
		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString")]
    public Enumerations.TYPEUnit Unit 
    { 
   get { if (!m_IsValidUnit) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); return m_Unit; } set { m_Unit = value; m_IsValidUnit = true; }
    }

    public bool IsValidUnit
    {
      get { { return m_IsValidUnit; } }
      set
      {
        if (value != m_IsValidUnit)
        {
          // Resets Unit to None on any flag change, so an enabled flag without an assignment reads
          // as None.
          m_Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    } 
    
		[PrimitiveValueInfoAttribute(LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string PrimitiveValue 
    { 
   // Element text with no flag; it stays "" until assigned and the getter never throws.
   get { return _primitiveValue; } set { value = WhitespaceUtils.Preserve(value); _primitiveValue = value; }
    }
    
		public override string Namespace
		{
			get { return ""; }
		}

    public override XmlObjectBase GetBase()
    {
      return this;
    }
		#endregion
	}
}
