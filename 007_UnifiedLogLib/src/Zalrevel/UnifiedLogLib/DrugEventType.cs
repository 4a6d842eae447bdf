/*
 * Holds one drug event as a set of XML attributes and maps them to and from XML through the
 * runtime attributes placed on each property. Nine of the thirteen attributes pair a value field
 * with an m_IsValid flag. For those, the value setter raises the flag, the getter throws
 * LtInvalidStateException while the flag is down, and the IsValid setter resets the value to its
 * default whenever the flag changes. DrugId, RouteEnumId, Role and Reporter have no flag and
 * always read back their stored string. Init sets the defaults that both constructors and Clone
 * start from.
 */
using System;
using LiquidTechnologies;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Besides the XML base class, the type implements IGradeableLogItemType, which EventType in
	/// this namespace also implements with the same NumericGrade and StringGrade pair.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "DrugEventType", "", true, true, false)]
	public class DrugEventType: XmlCommonBase, IGradeableLogItemType
	{
		/// <summary>
		/// Each m_IsValid field records whether its partner field holds a value that was set; while
		/// the flag is false, that property's getter throws rather than return the stored default.
		/// </summary>
		protected bool  m_IsValidNumericGrade;
		protected int  m_NumericGrade;
		protected bool  m_IsValidStringGrade;
		protected string  m_StringGrade;
		protected string  m_DrugId;
		protected string  m_RouteEnumId;
		protected bool  m_IsValidDose_ISO;
		protected Double  m_Dose_ISO;
		protected bool  m_IsValidDoseAndUnit;
		protected string  m_DoseAndUnit;
		protected bool  m_IsValidConcentrationAndUnit;
		protected string  m_ConcentrationAndUnit;
		protected bool  m_IsValidStarted;
		protected bool  m_Started;
		protected bool  m_IsValidCapTotalSeconds;
		protected int  m_CapTotalSeconds;
		protected bool  m_IsValidAlias;
		protected string  m_Alias;
		protected string  m_Role;
		protected string  m_Reporter;
		protected bool  m_IsValidNotInScenario;
		protected bool  m_NotInScenario;
		
		/// <summary>
		/// The two constructors differ only in the tag kept in _elementName, which Clone passes on
		/// to the copy; both then call Init to reset every field.
		/// </summary>
		public DrugEventType()
		{
			_elementName = "DrugEventType";
			Init();
		}
		
		public DrugEventType( string elementName )
		{
			_elementName = elementName;
			Init();
		}
		
		/// <summary>
		/// Gives every field its default: empty strings, zero numbers, false booleans and lowered
		/// flags, so a fresh object reads as having none of the flagged attributes set.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_NumericGrade = 0;
			m_IsValidNumericGrade = false;
			m_StringGrade = "";
			m_IsValidStringGrade = false;
			m_DrugId = "";
			m_RouteEnumId = "";
			m_Dose_ISO = 0.0D;
			m_IsValidDose_ISO = false;
			m_DoseAndUnit = "";
			m_IsValidDoseAndUnit = false;
			m_ConcentrationAndUnit = "";
			m_IsValidConcentrationAndUnit = false;
			m_Started = false;
			m_IsValidStarted = false;
			// CapTotalSeconds is the one flag raised here; its value is parsed from the same "0"
			// that its property attribute lists as the default, so reading CapTotalSeconds on a
			// new object returns 0 instead of throwing.
			m_CapTotalSeconds = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidCapTotalSeconds = true;
			m_Alias = "";
			m_IsValidAlias = false;
			m_Role = "";
			m_Reporter = "";
			m_NotInScenario = false;
			m_IsValidNotInScenario = false;
		}
		
		/// <summary>
		/// Builds the copy with the same tag, which runs Init, then overwrites every field with
		/// this object's; numbers and bools are values and strings are immutable, so later changes
		/// to one object do not reach the other.
		/// </summary>
		public override Object Clone()
		{
			DrugEventType retVal = new DrugEventType( this._elementName );
			retVal.m_NumericGrade = this.m_NumericGrade;
			retVal.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
			retVal.m_StringGrade = this.m_StringGrade;
			retVal.m_IsValidStringGrade = this.m_IsValidStringGrade;
			retVal.m_DrugId = this.m_DrugId;
			retVal.m_RouteEnumId = this.m_RouteEnumId;
			retVal.m_Dose_ISO = this.m_Dose_ISO;
			retVal.m_IsValidDose_ISO = this.m_IsValidDose_ISO;
			retVal.m_DoseAndUnit = this.m_DoseAndUnit;
			retVal.m_IsValidDoseAndUnit = this.m_IsValidDoseAndUnit;
			retVal.m_ConcentrationAndUnit = this.m_ConcentrationAndUnit;
			retVal.m_IsValidConcentrationAndUnit = this.m_IsValidConcentrationAndUnit;
			retVal.m_Started = this.m_Started;
			retVal.m_IsValidStarted = this.m_IsValidStarted;
			retVal.m_CapTotalSeconds = this.m_CapTotalSeconds;
			retVal.m_IsValidCapTotalSeconds = this.m_IsValidCapTotalSeconds;
			retVal.m_Alias = this.m_Alias;
			retVal.m_IsValidAlias = this.m_IsValidAlias;
			retVal.m_Role = this.m_Role;
			retVal.m_Reporter = this.m_Reporter;
			retVal.m_NotInScenario = this.m_NotInScenario;
			retVal.m_IsValidNotInScenario = this.m_IsValidNotInScenario;
			return retVal;
		}
		
		/// <summary>
		/// Both this and Namespace return an empty string, so this type is tied to no XML
		/// namespace.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return @"";
			}
		}
		/// <summary>
		/// The third argument names IsValidNumericGrade as the flag bound to this attribute, and
		/// Collapse is the whitespace rule for the int text; the flagless attributes further down
		/// use the overload without that name.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.type_int , null, WhitespaceUtils.WhitespaceRule.Collapse , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public int  NumericGrade
		{
			// Assigning any value, including 0, raises the flag, so a 0 set by a caller is kept
			// apart from the 0 left by Init.
			set
			{
				this.m_IsValidNumericGrade = true;
				this.m_NumericGrade = value;
			}
			get
			{
				if (!this.m_IsValidNumericGrade)
				{
					throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
				}
				
				return this.m_NumericGrade;
			}
		}
		/// <summary>
		/// Writing the flag's current value does nothing; changing it in either direction resets
		/// the grade to 0. Setting IsValidNumericGrade = true on a new object makes NumericGrade
		/// read 0, and setting it false discards a stored 5.
		/// </summary>
		public bool IsValidNumericGrade
		{
			set
			{
				if (value != this.m_IsValidNumericGrade )
				{
					this.m_NumericGrade = 0;
					this.m_IsValidNumericGrade = value;;
				}
			}
			get
			{
				return this.m_IsValidNumericGrade;;
			}
		}
		[AttributeInfoPrimitiveAttribute("StringGrade", "", "IsValidStringGrade", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string  StringGrade
		{
			set
			{
				// String values pass through WhitespaceUtils.Preserve, matching the Preserve rule
				// declared on the attribute.
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidStringGrade = true;
				this.m_StringGrade = value;
			}
			get
			{
				if (!this.m_IsValidStringGrade)
				{
					throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				}
				
				return this.m_StringGrade;
			}
		}
		public bool IsValidStringGrade
		{
			set
			{
				if (value != this.m_IsValidStringGrade )
				{
					this.m_StringGrade = "";
					this.m_IsValidStringGrade = value;;
				}
			}
			get
			{
				return this.m_IsValidStringGrade;;
			}
		}
		/// <summary>
		/// DrugId has no validity flag, so it is always readable and starts as an empty string.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("DrugId", "", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string DrugId
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_DrugId = value;
			}
			get
			{
				return this.m_DrugId;;
			}
		}
		[AttributeInfoPrimitiveAttribute("RouteEnumId", "", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string RouteEnumId
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_RouteEnumId = value;
			}
			get
			{
				return this.m_RouteEnumId;;
			}
		}
		/// <summary>
		/// Dose_ISO is held as a Double and converted with the double type; toggling its flag
		/// resets it to 0.0.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Dose_ISO", "", "IsValidDose_ISO", Conversions.ConversionType.type_double , null, WhitespaceUtils.WhitespaceRule.Collapse , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public Double  Dose_ISO
		{
			set
			{
				this.m_IsValidDose_ISO = true;
				this.m_Dose_ISO = value;
			}
			get
			{
				if (!this.m_IsValidDose_ISO)
				{
					throw new LtInvalidStateException("The Property Dose_ISO is not valid. Set Dose_ISOValid = true");
				}
				
				return this.m_Dose_ISO;
			}
		}
		public bool IsValidDose_ISO
		{
			set
			{
				if (value != this.m_IsValidDose_ISO )
				{
					this.m_Dose_ISO = 0.0D;
					this.m_IsValidDose_ISO = value;;
				}
			}
			get
			{
				return this.m_IsValidDose_ISO;;
			}
		}
		[AttributeInfoPrimitiveAttribute("DoseAndUnit", "", "IsValidDoseAndUnit", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string  DoseAndUnit
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidDoseAndUnit = true;
				this.m_DoseAndUnit = value;
			}
			get
			{
				if (!this.m_IsValidDoseAndUnit)
				{
					throw new LtInvalidStateException("The Property DoseAndUnit is not valid. Set DoseAndUnitValid = true");
				}
				
				return this.m_DoseAndUnit;
			}
		}
		public bool IsValidDoseAndUnit
		{
			set
			{
				if (value != this.m_IsValidDoseAndUnit )
				{
					this.m_DoseAndUnit = "";
					this.m_IsValidDoseAndUnit = value;;
				}
			}
			get
			{
				return this.m_IsValidDoseAndUnit;;
			}
		}
		[AttributeInfoPrimitiveAttribute("ConcentrationAndUnit", "", "IsValidConcentrationAndUnit", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string  ConcentrationAndUnit
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidConcentrationAndUnit = true;
				this.m_ConcentrationAndUnit = value;
			}
			get
			{
				if (!this.m_IsValidConcentrationAndUnit)
				{
					throw new LtInvalidStateException("The Property ConcentrationAndUnit is not valid. Set ConcentrationAndUnitValid = true");
				}
				
				return this.m_ConcentrationAndUnit;
			}
		}
		public bool IsValidConcentrationAndUnit
		{
			set
			{
				if (value != this.m_IsValidConcentrationAndUnit )
				{
					this.m_ConcentrationAndUnit = "";
					this.m_IsValidConcentrationAndUnit = value;;
				}
			}
			get
			{
				return this.m_IsValidConcentrationAndUnit;;
			}
		}
		/// <summary>
		/// Started has its own flag, so false as a set value is kept apart from false as unset;
		/// reading it before any set throws.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Started", "", "IsValidStarted", Conversions.ConversionType.type_boolean , null, WhitespaceUtils.WhitespaceRule.Collapse , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public bool  Started
		{
			set
			{
				this.m_IsValidStarted = true;
				this.m_Started = value;
			}
			get
			{
				if (!this.m_IsValidStarted)
				{
					throw new LtInvalidStateException("The Property Started is not valid. Set StartedValid = true");
				}
				
				return this.m_Started;
			}
		}
		public bool IsValidStarted
		{
			set
			{
				if (value != this.m_IsValidStarted )
				{
					this.m_Started = false;
					this.m_IsValidStarted = value;;
				}
			}
			get
			{
				return this.m_IsValidStarted;;
			}
		}
		/// <summary>
		/// The final "0" in the attribute is the default, matching Init, which leaves this flag
		/// raised from the start.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("CapTotalSeconds", "", "IsValidCapTotalSeconds", Conversions.ConversionType.type_int , null, WhitespaceUtils.WhitespaceRule.Collapse , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, "0"  )]
		public int  CapTotalSeconds
		{
			set
			{
				this.m_IsValidCapTotalSeconds = true;
				this.m_CapTotalSeconds = value;
			}
			get
			{
				if (!this.m_IsValidCapTotalSeconds)
				{
					throw new LtInvalidStateException("The Property CapTotalSeconds is not valid. Set CapTotalSecondsValid = true");
				}
				
				return this.m_CapTotalSeconds;
			}
		}
		public bool IsValidCapTotalSeconds
		{
			set
			{
				if (value != this.m_IsValidCapTotalSeconds )
				{
					// Any change of the flag, even false back to true, resets the count to 0
					// parsed from the same "0" that Init uses. A stored 120 becomes 0 after the
					// flag goes false and then true.
					this.m_CapTotalSeconds = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse );
					this.m_IsValidCapTotalSeconds = value;;
				}
			}
			get
			{
				return this.m_IsValidCapTotalSeconds;;
			}
		}
		[AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string  Alias
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidAlias = true;
				this.m_Alias = value;
			}
			get
			{
				if (!this.m_IsValidAlias)
				{
					throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				}
				
				return this.m_Alias;
			}
		}
		public bool IsValidAlias
		{
			set
			{
				if (value != this.m_IsValidAlias )
				{
					this.m_Alias = "";
					this.m_IsValidAlias = value;;
				}
			}
			get
			{
				return this.m_IsValidAlias;;
			}
		}
		/// <summary>
		/// Role and Reporter, like DrugId and RouteEnumId, keep no flag and return an empty string
		/// until set.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Role", "", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string Role
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_Role = value;
			}
			get
			{
				return this.m_Role;;
			}
		}
		[AttributeInfoPrimitiveAttribute("Reporter", "", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string Reporter
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_Reporter = value;
			}
			get
			{
				return this.m_Reporter;;
			}
		}
		/// <summary>
		/// NotInScenario uses its flag to tell an explicit false apart from an attribute that was
		/// never set.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("NotInScenario", "", "IsValidNotInScenario", Conversions.ConversionType.type_boolean , null, WhitespaceUtils.WhitespaceRule.Collapse , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public bool  NotInScenario
		{
			set
			{
				this.m_IsValidNotInScenario = true;
				this.m_NotInScenario = value;
			}
			get
			{
				if (!this.m_IsValidNotInScenario)
				{
					throw new LtInvalidStateException("The Property NotInScenario is not valid. Set NotInScenarioValid = true");
				}
				
				return this.m_NotInScenario;
			}
		}
		public bool IsValidNotInScenario
		{
			set
			{
				if (value != this.m_IsValidNotInScenario )
				{
					this.m_NotInScenario = false;
					this.m_IsValidNotInScenario = value;;
				}
			}
			get
			{
				return this.m_IsValidNotInScenario;;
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
