/*
 * Holds one event as XML attributes plus a list of EventValue string child elements. Its grade,
 * Lang, Alias and NotInScenario attributes pair a value with a validity flag: the setter raises
 * the flag, the getter throws LtInvalidStateException while the flag is down, and any change to
 * the flag resets the value. EventId, Role and Reporter have no flag and read back an empty string
 * until set. Init builds the EventValue collection, which is exposed only through EventValueCol;
 * Clone copies each string into the new object's collection.
 */
using System;
using LiquidTechnologies;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EventType", "", true, true, false)]
	public class EventType: XmlCommonBase, IGradeableLogItemType
	{
		/// <summary>
		/// Both this type and DrugEventType hold an int grade and a string grade, each with its own
		/// flag, so either, both or neither may be present.
		/// </summary>
		protected bool  m_IsValidNumericGrade;
		protected int  m_NumericGrade;
		protected bool  m_IsValidStringGrade;
		protected string  m_StringGrade;
		protected string  m_EventId;
		protected bool  m_IsValidLang;
		protected string  m_Lang;
		protected bool  m_IsValidAlias;
		protected string  m_Alias;
		protected string  m_Role;
		protected string  m_Reporter;
		protected bool  m_IsValidNotInScenario;
		protected bool  m_NotInScenario;
		protected XmlSimpleTypeCollection< string >  m_EventValueCol;
		
		public EventType()
		{
			_elementName = "EventType";
			Init();
		}
		
		public EventType( string elementName )
		{
			_elementName = elementName;
			Init();
		}
		
		/// <summary>
		/// Resets every attribute to empty, zero or false with its flag down, and creates a new
		/// empty EventValueCol for the object.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_NumericGrade = 0;
			m_IsValidNumericGrade = false;
			m_StringGrade = "";
			m_IsValidStringGrade = false;
			m_EventId = "";
			m_Lang = "";
			m_IsValidLang = false;
			m_Alias = "";
			m_IsValidAlias = false;
			m_Role = "";
			m_Reporter = "";
			m_NotInScenario = false;
			m_IsValidNotInScenario = false;
			// Each EventValue item is converted as a string with its whitespace preserved.
			m_EventValueCol = new XmlSimpleTypeCollection< string >("EventValue", "", Conversions.ConversionType.type_string , 0, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", -1 , -1 ,"" , "" , "" , "" , -1 , -1 , -1));
		}
		
		/// <summary>
		/// Starts from a fresh object whose Init made an empty EventValueCol, copies the
		/// attributes, then appends every string in order, so adding to one collection later does
		/// not change the other.
		/// </summary>
		public override Object Clone()
		{
			EventType retVal = new EventType( this._elementName );
			retVal.m_NumericGrade = this.m_NumericGrade;
			retVal.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
			retVal.m_StringGrade = this.m_StringGrade;
			retVal.m_IsValidStringGrade = this.m_IsValidStringGrade;
			retVal.m_EventId = this.m_EventId;
			retVal.m_Lang = this.m_Lang;
			retVal.m_IsValidLang = this.m_IsValidLang;
			retVal.m_Alias = this.m_Alias;
			retVal.m_IsValidAlias = this.m_IsValidAlias;
			retVal.m_Role = this.m_Role;
			retVal.m_Reporter = this.m_Reporter;
			retVal.m_NotInScenario = this.m_NotInScenario;
			retVal.m_IsValidNotInScenario = this.m_IsValidNotInScenario;
			foreach(string item in this.m_EventValueCol) retVal.m_EventValueCol.Add(item);
			return retVal;
		}
		
		protected override string TargetNamespace
		{
			get
			{
				return @"";
			}
		}
		[AttributeInfoPrimitiveAttribute("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.type_int , null, WhitespaceUtils.WhitespaceRule.Collapse , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public int  NumericGrade
		{
			set
			{
				this.m_IsValidNumericGrade = true;
				// Setting any grade, even 0, marks it present; only a change of
				// IsValidNumericGrade to false removes it.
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
		public bool IsValidNumericGrade
		{
			set
			{
				// The check makes repeated writes of the same flag harmless, while a real change
				// resets the grade to 0. For example, NumericGrade = 3, then IsValidNumericGrade =
				// false, then true, reads 0.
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
		/// EventId has no flag and is always readable; it starts as an empty string.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("EventId", "", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string EventId
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_EventId = value;
			}
			get
			{
				return this.m_EventId;;
			}
		}
		/// <summary>
		/// Lang follows the same flag rule: while unset its getter throws, and toggling IsValidLang
		/// clears it to an empty string.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", Conversions.ConversionType.type_string , null, WhitespaceUtils.WhitespaceRule.Preserve , "" , -1 , -1 , "" , "" , "" , "" , -1 , -1 , -1, null )]
		public string  Lang
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidLang = true;
				this.m_Lang = value;
			}
			get
			{
				if (!this.m_IsValidLang)
				{
					throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				}
				
				return this.m_Lang;
			}
		}
		public bool IsValidLang
		{
			set
			{
				if (value != this.m_IsValidLang )
				{
					this.m_Lang = "";
					this.m_IsValidLang = value;;
				}
			}
			get
			{
				return this.m_IsValidLang;;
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
		/// <summary>
		/// Read-only: callers change the EventValue list by adding to or removing from the returned
		/// collection, which Init created and Clone fills item by item.
		/// </summary>
		[ElementInfoSeqPrimColAttribute("EventValue", "")]
		public XmlSimpleTypeCollection<string> EventValueCol
		{
			get
			{
				return m_EventValueCol;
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
