/*
 * Defines eight element classes that share one shape, each derived from XmlCommonBase. Each holds
 * an optional string "value" attribute, an optional "unit" attribute of type
 * Enumerations.TYPEUnit, and a text content string. A constructor sets the element name and calls
 * Init, which puts every field in its absent state. The setters for value and unit mark those
 * attributes present, and their getters throw LtInvalidStateException until that has happened.
 * Clone rebuilds an instance under the same element name and copies all five fields. The
 * LiquidTechnologies metadata attributes on each class and property give the element name,
 * attribute names, validity flag properties and unit conversion method names.
 */
namespace Zalrevel.UnifiedLogLib 
{
	/// <summary>
	/// Declares this type as a single element named VentilationRateMinDuringTwoRescuerCPR with an
	/// empty namespace string, which matches what TargetNamespace and Namespace return below.
	/// </summary>
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationRateMinDuringTwoRescuerCPR", "", true, false, false)]
	public class VentilationRateMinDuringTwoRescuerCPR :XmlCommonBase
	{
		/// <summary>
		/// Each m_IsValid flag records whether its attribute is present. The paired field means
		/// something only while the flag is true, and the public getters enforce this by throwing.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		/// <summary>
		/// Holds the element's text content. Unlike the two attributes it has no validity flag, so
		/// it reads as an empty string until it is set.
		/// </summary>
		protected string _primitiveValue;
		
		/// <summary>
		/// The parameterless constructor uses the class's own element name.
		/// </summary>
		public VentilationRateMinDuringTwoRescuerCPR()
		{
			_elementName="VentilationRateMinDuringTwoRescuerCPR";
			Init();
		}
		
		
		/// <summary>
		/// Lets this type be used under a different element name. Clone relies on this overload to
		/// carry the current name across to the copy.
		/// </summary>
		public VentilationRateMinDuringTwoRescuerCPR(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Init puts the object in its absent state: both attributes invalid, the unit at
			// TYPEUnit.None and both strings empty. Registration.iRegistrationIndicator is zeroed
			// first. Both constructors run this after setting _elementName.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// The copy is built through the name-taking constructor, so Init runs on it before
			// each field is overwritten from this instance. Strings are immutable and TYPEUnit is
			// an enum, so the two objects share no mutable state.
			VentilationRateMinDuringTwoRescuerCPR clone = new VentilationRateMinDuringTwoRescuerCPR(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		/// <summary>
		/// Maps the XML attribute "value" to this property, names IsValidValue as its presence
		/// flag, and sets the whitespace rule to AS_IS.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Reading before any value is set, or after the flag has been cleared, throws
			  // instead of returning the empty placeholder.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				// The input passes through WhitespaceUtils.Preserve before it is stored. Any
				// assignment, even an empty string, marks the attribute present.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// Only a real change of state has an effect, and it replaces the stored text with
				// "". Example: after Value = "10", setting IsValidValue = false and then true
				// makes Value return "", not "10". Setting it to true while it is already true
				// keeps "10".
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		/// <summary>
		/// Ties the XML attribute "unit" to this property with IsValidUnit as its flag, and names
		/// TYPEUnitFromString and TYPEUnitToString on Enumerations for the text conversion.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // As with Value, reading throws until a unit has been assigned or IsValidUnit has
			  // been set to true.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				// A change of the flag in either direction resets the unit to TYPEUnit.None.
				// Re-enabling after clearing therefore yields None, not the earlier unit.
				if (value != m_IsValidUnit)
				{
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				// Text content goes through the same Preserve step as the value attribute but
				// never touches a validity flag.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		/// <summary>
		/// Returns the instance itself, so the object acts as its own XmlObjectBase.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	
	}
	// end class VentilationRateMinDuringTwoRescuerCPR
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationRateMinForVentilationsOnly", "", true, false, false)]
	public class VentilationRateMinForVentilationsOnly :XmlCommonBase
	{
		/// <summary>
		/// Same layout as the preceding class: a string value attribute and a TYPEUnit unit
		/// attribute, each with a presence flag, plus flagless text content.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationRateMinForVentilationsOnly()
		{
			// Default element name is VentilationRateMinForVentilationsOnly. The other constructor
			// replaces it with any caller-supplied name.
			_elementName="VentilationRateMinForVentilationsOnly";
			Init();
		}
		
		
		public VentilationRateMinForVentilationsOnly(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Clears both flags and both strings and sets the unit to None, so a fresh object
			// reports neither attribute as present.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// Passing _elementName keeps a renamed instance's tag on the copy. Init's defaults are
			// then overwritten field by field.
			VentilationRateMinForVentilationsOnly clone = new VentilationRateMinForVentilationsOnly(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Throws LtInvalidStateException while m_IsValidValue is false, which is always the
			  // case right after construction.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  // The flag is set before the text is stored. Both writes happen on every
				  // assignment, with no check on the content.
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// Toggling in either direction discards the stored text. Assigning the flag its
				// current value changes nothing.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Guards the unit the same way: None is never returned for an object whose unit flag
			  // is off; the getter throws instead.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				if (value != m_IsValidUnit)
				{
					// A flag change resets the unit to None. Example: Unit = X, then IsValidUnit =
					// false, then true, gives None.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              // No flag guards this value. An unset text content reads back as "".
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			// Empty namespace, the same as TargetNamespace.
			get{ return "";}
		}
		
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	
	}
	// end class VentilationRateMinForVentilationsOnly
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationRateTargetDuringCPR", "", true, false, false)]
	public class VentilationRateTargetDuringCPR :XmlCommonBase
	{
		/// <summary>
		/// Fields for a value/unit attribute pair with their presence flags, and a separate text
		/// content string.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationRateTargetDuringCPR()
		{
			_elementName="VentilationRateTargetDuringCPR";
			Init();
		}
		
		
		/// <summary>
		/// Supplies a custom tag in place of VentilationRateTargetDuringCPR. Init then clears all
		/// state whichever constructor ran.
		/// </summary>
		public VentilationRateTargetDuringCPR(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Each field returns to its absent default: flags false, unit None, strings "".
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// Copies the name through the constructor, then the two flags, both values and the
			// text, so the clone reports the same presence as the source.
			VentilationRateTargetDuringCPR clone = new VentilationRateTargetDuringCPR(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Accessing value without it being present throws rather than handing back "".
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				// Whatever string is assigned is preserved as given and flips the flag on in the
				// same step.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// Changing the flag wipes the text to "". A caller who sets IsValidValue = true
				// without assigning Value gets a present but empty attribute.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Throws unless a unit was assigned or its flag was turned on.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				// Resetting to None on every flag change means a stale unit never survives a
				// clear-and-restore cycle.
				if (value != m_IsValidUnit)
				{
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				// Stores the preserved text as content without affecting either attribute flag.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		/// <summary>
		/// The object is its own base, as in the other element classes here.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	
	}
	// end class VentilationRateTargetDuringCPR
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationRateTargetDuringTwoRescuerCPR", "", true, false, false)]
	public class VentilationRateTargetDuringTwoRescuerCPR :XmlCommonBase
	{
		/// <summary>
		/// Two flagged attributes, value as a string and unit as TYPEUnit, plus the unflagged text
		/// content string.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationRateTargetDuringTwoRescuerCPR()
		{
			_elementName="VentilationRateTargetDuringTwoRescuerCPR";
			Init();
		}
		
		
		/// <summary>
		/// The element name passed in overrides the default
		/// VentilationRateTargetDuringTwoRescuerCPR for serialization of this instance.
		/// </summary>
		public VentilationRateTargetDuringTwoRescuerCPR(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Resets state so that neither attribute counts as present and the text content is
			// empty.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// The clone starts from Init's defaults and then takes every field from this instance,
			// including a false flag paired with an empty value.
			VentilationRateTargetDuringTwoRescuerCPR clone = new VentilationRateTargetDuringTwoRescuerCPR(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // The flag check comes before the return, so the empty initial m_Value is never
			  // exposed.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				// Preserve is applied to the incoming string, then the attribute is marked present
				// and the result is stored.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// Example: with Value = "8" set, IsValidValue = true does nothing, while
				// IsValidValue = false clears the text to "" and makes the getter throw.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Unit stays unreadable until it has been assigned or flagged valid.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				// Either direction of change forces the unit back to TYPEUnit.None.
				if (value != m_IsValidUnit)
				{
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				// The content setter uses the same Preserve call as Value; the getter has no
				// guard.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			// Returns this instance as the XmlObjectBase.
			return this;
		}
	
	}
	// end class VentilationRateTargetDuringTwoRescuerCPR
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationRateTargetForVentilationsOnly", "", true, false, false)]
	public class VentilationRateTargetForVentilationsOnly :XmlCommonBase
	{
		/// <summary>
		/// Presence flags pair with the value and unit fields; _primitiveValue carries the element
		/// text.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationRateTargetForVentilationsOnly()
		{
			_elementName="VentilationRateTargetForVentilationsOnly";
			Init();
		}
		
		
		/// <summary>
		/// Alternative tag name for this type. Clone passes the current _elementName through it.
		/// </summary>
		public VentilationRateTargetForVentilationsOnly(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Absent state for both attributes and empty content.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// Field-by-field copy onto a freshly initialised instance under the same element name.
			VentilationRateTargetForVentilationsOnly clone = new VentilationRateTargetForVentilationsOnly(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Reading an absent value attribute is an error here, not an empty result.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  // Any assignment marks the attribute present, including an empty string.
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// A flag change discards the stored string. Assigning the flag its current value
				// is a no-op.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Throws until the unit attribute has been made present.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				// A flag change resets the unit to None, so a cleared unit never returns on
				// re-enable.
				if (value != m_IsValidUnit)
				{
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              // Text content can be replaced freely and always reads back without an exception.
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	
	}
	// end class VentilationRateTargetForVentilationsOnly
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationsBetweenCompressions", "", true, false, false)]
	public class VentilationsBetweenCompressions :XmlCommonBase
	{
		/// <summary>
		/// Value and unit attributes with individual presence flags, plus element text.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationsBetweenCompressions()
		{
			_elementName="VentilationsBetweenCompressions";
			Init();
		}
		
		
		/// <summary>
		/// Accepts a replacement element name for this instance. Init then runs as with the default
		/// constructor.
		/// </summary>
		public VentilationsBetweenCompressions(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Zeroes Registration.iRegistrationIndicator and restores every field to its unset
			// default.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// The new instance copies flags and data together, so the guards on Value and Unit
			// behave identically on the copy.
			VentilationsBetweenCompressions clone = new VentilationsBetweenCompressions(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Guarded read: the empty default is never returned while the attribute is absent.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				// Preserved text is stored and the attribute becomes present in one assignment.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// Example: Value = "2", then IsValidValue = false: the text becomes "" and the
				// getter throws until a new value is set.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Unit access throws while m_IsValidUnit is false.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				if (value != m_IsValidUnit)
				{
					// Clearing or restoring the flag drops the unit to None.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				// Sets the element text after Preserve, independent of the attributes.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			// Self-reference used as the XmlObjectBase.
			return this;
		}
	
	}
	// end class VentilationsBetweenCompressions
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationVolumeMax", "", true, false, false)]
	public class VentilationVolumeMax :XmlCommonBase
	{
		/// <summary>
		/// The same attribute-plus-text layout, for the VentilationVolumeMax element.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationVolumeMax()
		{
			_elementName="VentilationVolumeMax";
			Init();
		}
		
		
		/// <summary>
		/// Custom element name for this instance; Clone passes it through this overload.
		/// </summary>
		public VentilationVolumeMax(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Initial state: no attribute present, unit None, empty value and empty content.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// Copies all five fields after Init has run on the new instance.
			VentilationVolumeMax clone = new VentilationVolumeMax(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Throws when the value attribute is not present.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				// Preserve first, then the flag is marked and the string stored.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// A state change clears the string to "". An unchanged flag leaves the stored text
				// alone.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Same guard for the unit attribute.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				// A flag change resets the unit to TYPEUnit.None.
				if (value != m_IsValidUnit)
				{
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			// Returns this instance as its own base.
			return this;
		}
	
	}
	// end class VentilationVolumeMax
	
	
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.SINGLETON, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.ELEMENT, "VentilationVolumeMin", "", true, false, false)]
	public class VentilationVolumeMin :XmlCommonBase
	{
		/// <summary>
		/// Attribute fields and flags for VentilationVolumeMin, in the same layout as every other
		/// class here.
		/// </summary>
		protected bool m_IsValidValue;
		protected string  m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public VentilationVolumeMin()
		{
			_elementName="VentilationVolumeMin";
			Init();
		}
		
		
		/// <summary>
		/// Overrides the default tag name VentilationVolumeMin for this instance.
		/// </summary>
		public VentilationVolumeMin(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			
			// Resets the registration indicator and all five fields to their absent defaults.
			Registration.iRegistrationIndicator=0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}
		
		
		public override object Clone()
		{
			// Builds the copy under the same element name, then transfers flags, values and
			// content.
			VentilationVolumeMin clone = new VentilationVolumeMin(_elementName);
			
			clone.m_Value = m_Value;
			clone.m_IsValidValue = m_IsValidValue;
			clone.m_Unit = m_Unit;
			clone.m_IsValidUnit = m_IsValidUnit;
			clone._primitiveValue=_primitiveValue;
			
			return(object)clone;
		}
		
		
		protected override string TargetNamespace
		{
			get{ return "";}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string )null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string Value
		{
			get
			{
			  // Throws until the value attribute is present.
			  if (m_IsValidValue==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
			  return m_Value;
			}
		 	set
			{
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				  // Marks the value present on every assignment, empty strings included.
				  m_IsValidValue = true;
				  m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get{return m_IsValidValue;}
			set
			{
				// Turning the flag off and back on yields "", not the previous value.
				if (value != m_IsValidValue)
				{
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations), "TYPEUnitFromString","TYPEUnitToString", (string)null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			  // Unit getter guard, as in the sibling classes.
			  if (m_IsValidUnit==false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
			  return m_Unit;
			}
		 	set
			{
				   m_Unit = value;
				   m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit
		{
			get{return m_IsValidUnit;}
			set
			{
				if (value != m_IsValidUnit)
				{
					// Any flag change returns the unit to None.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.XMLIDREF, (string)null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.AS_IS, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue
		{
			get
			{
              return _primitiveValue;
			}
		 	set
			{
				// Element text is stored after Preserve, with no presence tracking.
				value=LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
              _primitiveValue=value;
			}
		}
		public override string Namespace
		{ 
			get{ return "";}
		}
		
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			// The element object is itself the XmlObjectBase returned to callers.
			return this;
		}
	
	}
	// end class VentilationVolumeMin
}
