/*
 * Holds an evaluation element whose text content is kept in PrimitiveValue and whose two
 * attributes, value and unit, each carry a validity flag. For both attributes, setting the
 * property raises the flag, reading while the flag is down throws LtInvalidStateException, and any
 * change to the flag resets the value to its default. Clone copies all five fields into a new
 * object with the same tag.
 */
using System;
using LiquidTechnologies;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EvaluationType", "", true, false, false)]
	public class EvaluationType: XmlCommonBase
	{
		protected bool  m_IsValidValue;
		protected string  m_Value;
		/// <summary>
		/// Unit defaults to TYPEUnit.None, both in Init and whenever IsValidUnit changes.
		/// </summary>
		protected Enumerations.TYPEUnit  m_Unit;
		protected bool  m_IsValidUnit;
		protected string _primitiveValue;
		
		public EvaluationType()
		{
			_elementName = "EvaluationType";
			Init();
		}
		
		public EvaluationType( string elementName )
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}
		
		public override Object Clone()
		{
			EvaluationType retVal = new EvaluationType( this._elementName );
			retVal.m_Value = this.m_Value;
			retVal.m_IsValidValue = this.m_IsValidValue;
			retVal.m_Unit = this.m_Unit;
			retVal.m_IsValidUnit = this.m_IsValidUnit;
			retVal._primitiveValue = this._primitiveValue;
			return retVal;
		}
		
		protected override string TargetNamespace
		{
			get
			{
				return @"";
			}
		}
		/// <summary>
		/// The XML attribute is named in lowercase, value, while the property is Value; whitespace
		/// in it is preserved.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string Value
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidValue = true;
				this.m_Value = value;
			}
			get
			{
				if (!this.m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				
				return this.m_Value;
			}
		}
		public bool IsValidValue
		{
			set
			{
				if (value != this.m_IsValidValue )
				{
					this.m_Value = "";
					this.m_IsValidValue = value;;
				}
			}
			get
			{
				return this.m_IsValidValue;;
			}
		}
		/// <summary>
		/// Unit is read and written through Enumerations.TYPEUnitFromString and TYPEUnitToString,
		/// which are named here and not called directly in this class.
		/// </summary>
		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Zalrevel.UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString" , null)]
		public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit
		{
			set
			{
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
			get
			{
				if (!this.m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				
				return this.m_Unit;
			}
		}
		public bool IsValidUnit
		{
			set
			{
				if (value != this.m_IsValidUnit )
				{
					this.m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;;
				}
			}
			get
			{
				return this.m_IsValidUnit;;
			}
		}
		/// <summary>
		/// This is the text inside the element and has no flag: it reads as an empty string until
		/// set, and its whitespace is preserved.
		/// </summary>
		[PrimitiveValueInfoAttribute(Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1 )]
		public string PrimitiveValue
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this._primitiveValue = value;
			}
			get
			{
				return this._primitiveValue;;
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
