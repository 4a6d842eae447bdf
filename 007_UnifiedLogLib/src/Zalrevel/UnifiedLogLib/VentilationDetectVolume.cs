/*
 * Defines eight classes for the LiquidTechnologies runtime. Each one maps a childless XML element,
 * named in its XmlObjectInfo attribute, that carries a string "value" attribute, an enumerated
 * "unit" attribute and text content. All eight share one layout. A constructor stores the element
 * name and calls Init, which clears every field and marks both attributes absent. Setters store
 * data and raise a per-attribute validity flag, and getters throw LtInvalidStateException until
 * that flag is set. The attribute metadata names IsValidValue and IsValidUnit beside each XML
 * attribute, and names TYPEUnitFromString and TYPEUnitToString on Enumerations for the unit. Clone
 * builds a fresh instance with the same element name and copies every field, so a copy keeps the
 * source's validity state.
 */
using System;
using System.Xml;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	#region XmlObjectInfoAttribute
		// Maps the VentilationDetectVolume element with an empty namespace. Separate validity
		// flags for value and unit let an absent attribute be told apart from one that is present
		// but holds an empty string or TYPEUnit.None.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationDetectVolume"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationDetectVolume : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationDetectVolume instance
		/// </summary>
		public VentilationDetectVolume ( )
			:
			this("VentilationDetectVolume")
		{
		}

		/// <summary>
		/// Create a VentilationDetectVolume instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationDetectVolume ( string elementName )
		{
			// The name is stored so Clone can pass the same name to the copy's constructor. A
			// caller-supplied name replaces the default used by the parameterless constructor.
			_elementName = elementName;
			// Init runs after the name is set, so a new instance starts with both attributes
			// marked invalid and all strings empty rather than null.
			Init();
		}
		
		#endregion

		#region ResetVariables

		/// <summary>
		/// Resets the instance to its empty state. Afterwards the Value and Unit getters both throw
		/// until their setters or flags are used.
		/// </summary>
		protected override void Init ()
		{
			// Writes zero into Registration.iRegistrationIndicator on every reset, before the data
			// fields are cleared.
			Registration.iRegistrationIndicator = (ushort)0x0;

			// Value starts as an empty string, not null. The false flag beside it, not the empty
			// text, is what marks the attribute as absent.
			m_Value = ""; 
			m_IsValidValue = false;

			// TYPEUnit.None is the placeholder unit. IsValidUnit's setter puts the same value back
			// whenever the flag changes.
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			// Text content has no validity flag, so this empty string is what PrimitiveValue
			// returns until something is assigned.
			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		/// <summary>
		/// Returns a separate instance. The new object is built with the same element name, its
		/// constructor's Init clears everything, and the assignments below then overwrite each
		/// field. The copy therefore matches this one, including flags that are false. Strings are
		/// immutable, so sharing them between the two objects lets neither change the other.
		/// </summary>
		public override Object Clone()
		{
			VentilationDetectVolume ret = new VentilationDetectVolume(_elementName);

			// Fields are copied directly rather than through the property setters, which would
			// force the flags to true and rerun whitespace handling.
			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		/// <summary>
		/// Returns a fixed empty string, matching the empty namespace argument given in the class's
		/// XmlObjectInfo attribute.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			// Throws LtInvalidStateException while the flag is false, so a reader must check
			// IsValidValue first. This is the case right after Init and after the flag is cleared.
			get
			{
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			// The incoming text goes through WhitespaceUtils.Preserve, the same rule declared in
			// the metadata above. Any assignment marks the attribute present, and Value then
			// returns whatever Preserve produced.
			set
			{
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		/// <summary>
		/// Reports or changes whether the value attribute counts as present, independently of the
		/// stored text.
		/// </summary>
		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				// Only a real change of the flag touches the stored text. Setting true on a false
				// flag yields an empty Value rather than an exception. Setting false discards the
				// text. Setting the current state again leaves the text untouched.
				if (value != m_IsValidValue)
				{
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			// Same guard as Value: reading Unit before it is set, or after IsValidUnit is cleared,
			// throws LtInvalidStateException instead of returning TYPEUnit.None.
			get
			{
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			// Any assignment, TYPEUnit.None included, marks the unit present. There is no
			// whitespace step because the value is already an enum.
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				// As with IsValidValue, a change in either direction resets the unit to
				// TYPEUnit.None, so turning the flag on without assigning Unit gives None.
				if (value != m_IsValidUnit)
				{
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		/// <summary>
		/// Holds the element's text content under the same XmlString conversion and preserve rule
		/// as Value. It has no validity flag, so the getter never throws and returns an empty
		/// string until something is assigned.
		/// </summary>
		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// Whitespace handling runs on every assignment, so text read back is the result of
				// WhitespaceUtils.Preserve, not the raw argument.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		/// <summary>
		/// Public counterpart of TargetNamespace, also fixed to an empty string.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		/// <summary>
		/// Returns the instance itself, so the base-object view of this element is the element.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		/// <summary>
		/// These protected fields are reset one by one in Init and copied one by one in Clone. A
		/// field added here needs a line in both to keep resets and copies complete.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationDetectVolume


	#region XmlObjectInfoAttribute
		// Maps the VentilationInactivityTimeout element with the same members and rules as
		// VentilationDetectVolume. Only the element name and the type created by Clone differ.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationInactivityTimeout"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationInactivityTimeout : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationInactivityTimeout instance
		/// </summary>
		public VentilationInactivityTimeout ( )
			:
			this("VentilationInactivityTimeout")
		{
		}

		/// <summary>
		/// Create a VentilationInactivityTimeout instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationInactivityTimeout ( string elementName )
		{
			_elementName = elementName;
			// Init follows the name assignment, so the instance begins with both attributes
			// flagged absent and all strings empty.
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			// The registration indicator is zeroed on every Init call, including the one made
			// inside Clone's constructor call.
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// Clone copies through fields, not setters. A source whose IsValidValue is false
			// therefore yields a copy whose Value getter also throws.
			VentilationInactivityTimeout ret = new VentilationInactivityTimeout(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				// Reading before Value has been assigned, or before IsValidValue has been raised,
				// throws LtInvalidStateException.
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				// Preserve is applied before the flag is raised and the text is stored, so the
				// flag and the text are updated together in one call.
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				// A change of the flag in either direction empties the stored text. Setting it to
				// its current state does nothing.
				if (value != m_IsValidValue)
				{
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				// Throws while IsValidUnit is false. Callers that may meet an element without a
				// unit should test the flag first.
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// The unit resets to TYPEUnit.None whenever the flag changes, so clearing and
					// re-enabling the flag loses the earlier unit.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// Text content goes through WhitespaceUtils.Preserve and is never flagged invalid.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationInactivityTimeout


	#region XmlObjectInfoAttribute
		// Maps the VentilationInflationTimeMax element. Its layout repeats the classes above
		// member for member.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationInflationTimeMax"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationInflationTimeMax : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationInflationTimeMax instance
		/// </summary>
		public VentilationInflationTimeMax ( )
			:
			this("VentilationInflationTimeMax")
		{
		}

		/// <summary>
		/// Create a VentilationInflationTimeMax instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationInflationTimeMax ( string elementName )
		{
			_elementName = elementName;
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			// Reset order: zero Registration.iRegistrationIndicator, then clear value, unit and
			// text with both flags false.
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// The constructor call reruns Init on the copy before the fields below overwrite its
			// state, so no field of the copy is left unset.
			VentilationInflationTimeMax ret = new VentilationInflationTimeMax(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				// Setting Value both stores the preserved text and raises IsValidValue, so no
				// separate flag call is needed.
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				// Turning the flag on here never restores earlier text; it always starts from an
				// empty string.
				if (value != m_IsValidValue)
				{
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				// Throws unless Unit was assigned or IsValidUnit was raised since the last reset.
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// Example: assign a unit, then set IsValidUnit to false, then to true. Each of
					// the two changes resets the unit, so Unit now returns TYPEUnit.None.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// Unlike Value, this assignment raises no flag, because text content has none.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationInflationTimeMax


	#region XmlObjectInfoAttribute
		// Maps the VentilationInflationTimeMin element, holding value, unit and text content
		// exactly as its sibling classes do.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationInflationTimeMin"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationInflationTimeMin : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationInflationTimeMin instance
		/// </summary>
		public VentilationInflationTimeMin ( )
			:
			this("VentilationInflationTimeMin")
		{
		}

		/// <summary>
		/// Create a VentilationInflationTimeMin instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationInflationTimeMin ( string elementName )
		{
			_elementName = elementName;
			// Calling Init from the constructor is the only initialisation the fields receive,
			// apart from Clone's copies.
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// The copy uses the source's element name, so a custom name given at construction
			// survives cloning.
			VentilationInflationTimeMin ret = new VentilationInflationTimeMin(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				// The check is on the flag alone; an empty m_Value with a true flag is returned
				// without error.
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				// The preserved text is stored after the flag is raised; both happen in one call,
				// so no caller sees one without the other.
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				if (value != m_IsValidValue)
				{
					// Clearing the flag also clears the text, so a later IsValidValue = true
					// cannot bring back the old value.
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				// Assigning a unit stores it first and then raises IsValidUnit.
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// None is restored on any flag change, matching the state Init leaves.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// Same preserve rule as the Value setter, applied before the text is kept.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationInflationTimeMin


	#region XmlObjectInfoAttribute
		// Maps the VentilationRateMaxDuringCPR element, with the same value, unit and text members
		// as the other classes.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationRateMaxDuringCPR"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationRateMaxDuringCPR : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationRateMaxDuringCPR instance
		/// </summary>
		public VentilationRateMaxDuringCPR ( )
			:
			this("VentilationRateMaxDuringCPR")
		{
		}

		/// <summary>
		/// Create a VentilationRateMaxDuringCPR instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationRateMaxDuringCPR ( string elementName )
		{
			_elementName = elementName;
			// A new instance from either constructor ends here, in the reset state Init defines.
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// Builds the copy through the name-taking constructor, then copies the five fields.
			VentilationRateMaxDuringCPR ret = new VentilationRateMaxDuringCPR(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				// Throws LtInvalidStateException until Value or IsValidValue has been set since
				// the last reset.
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				// Only a differing flag empties m_Value; repeating the current state keeps the
				// stored text.
				if (value != m_IsValidValue)
				{
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				// Guarded like Value: the unit is readable only while IsValidUnit is true.
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// The unit falls back to TYPEUnit.None on every flag change, whether raised or
					// cleared.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// Text content is kept after Preserve runs and is readable at any time.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationRateMaxDuringCPR


	#region XmlObjectInfoAttribute
		// Maps the VentilationRateMaxDuringTwoRescuerCPR element; its members behave as in the
		// classes above.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationRateMaxDuringTwoRescuerCPR"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationRateMaxDuringTwoRescuerCPR : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationRateMaxDuringTwoRescuerCPR instance
		/// </summary>
		public VentilationRateMaxDuringTwoRescuerCPR ( )
			:
			this("VentilationRateMaxDuringTwoRescuerCPR")
		{
		}

		/// <summary>
		/// Create a VentilationRateMaxDuringTwoRescuerCPR instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationRateMaxDuringTwoRescuerCPR ( string elementName )
		{
			_elementName = elementName;
			// Init runs once per construction, after the element name is recorded.
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// The copy is independent of this instance: later changes to either do not reach the
			// other.
			VentilationRateMaxDuringTwoRescuerCPR ret = new VentilationRateMaxDuringTwoRescuerCPR(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				if (!m_IsValidValue)
				{
					// Throws while the value attribute is flagged absent.
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				if (value != m_IsValidValue)
				{
					// Any flag change resets the text to empty, so toggling the flag twice leaves
					// an empty but valid value.
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
				{
					// Throws while the unit attribute is flagged absent.
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// Any flag change resets the unit to TYPEUnit.None.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// Preserve runs on the text content just as it does for Value.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationRateMaxDuringTwoRescuerCPR


	#region XmlObjectInfoAttribute
		// Maps the VentilationRateMaxForVentilationsOnly element with the shared value, unit and
		// text layout.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationRateMaxForVentilationsOnly"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationRateMaxForVentilationsOnly : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationRateMaxForVentilationsOnly instance
		/// </summary>
		public VentilationRateMaxForVentilationsOnly ( )
			:
			this("VentilationRateMaxForVentilationsOnly")
		{
		}

		/// <summary>
		/// Create a VentilationRateMaxForVentilationsOnly instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationRateMaxForVentilationsOnly ( string elementName )
		{
			_elementName = elementName;
			// The constructor ends by clearing all fields through Init.
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// The copy starts from Init's reset state and then takes every field from this
			// instance, flags included.
			VentilationRateMaxForVentilationsOnly ret = new VentilationRateMaxForVentilationsOnly(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				// Reading requires a prior assignment or a raised IsValidValue; otherwise
				// LtInvalidStateException is thrown.
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				if (value != m_IsValidValue)
				{
					// The text is cleared only when the flag actually changes.
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
				{
					// Reading requires a prior assignment or a raised IsValidUnit.
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// The unit goes back to TYPEUnit.None only when the flag actually changes.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationRateMaxForVentilationsOnly


	#region XmlObjectInfoAttribute
		// Maps the VentilationRateMinDuringCPR element, with the same members and rules as the
		// seven classes before it.
		[XmlObjectInfo ( XmlObjectBase.XmlElementGroupType.Normal, XmlObjectBase.XmlElementType.AllElementForms,
			 "VentilationRateMinDuringCPR"
			, ""
			, true 
			, false
			, false )]
	#endregion
	public class VentilationRateMinDuringCPR : XmlCommonBase  // message element with no children
	{
		#region ctor/dtor

		/// <summary>
		/// Create a VentilationRateMinDuringCPR instance
		/// </summary>
		public VentilationRateMinDuringCPR ( )
			:
			this("VentilationRateMinDuringCPR")
		{
		}

		/// <summary>
		/// Create a VentilationRateMinDuringCPR instance
		/// </summary>
		/// <param name="elementName">The name to use for the underlying xml element</param>
		public VentilationRateMinDuringCPR ( string elementName )
		{
			_elementName = elementName;
			// Init clears the fields so the new instance reports both attributes absent.
			Init();
		}
		
		#endregion

		#region ResetVariables

		protected override void Init ()
		{
			Registration.iRegistrationIndicator = (ushort)0x0;

			m_Value = ""; 
			m_IsValidValue = false;

			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}

		#endregion
			   
		#region Clone

		public override Object Clone()
		{
			// Copies every field of this instance into a new one built with the same element name.
			VentilationRateMinDuringCPR ret = new VentilationRateMinDuringCPR(_elementName);

			ret.m_Value = m_Value;
			ret.m_IsValidValue = m_IsValidValue;

			ret.m_Unit = m_Unit;
			ret.m_IsValidUnit = m_IsValidUnit;

			ret._primitiveValue = _primitiveValue;

			return ret;
		}

		#endregion

		#region TargetNamespace

		protected override string TargetNamespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Simple whitespace sequence type
		/// </summary>
		#region AttributeInfoPrimitiveAttribute
			[AttributeInfoPrimitive (
			  	 "value"
				, ""
				, "IsValidValue"
				, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
				, null
				, WhitespaceUtils.WhitespaceRule.Preserve
				, ""
				, -1 
				, -1
				, "" 
				, "" 
				, "" 
				, ""
				, -1
				, -1
				, -1 
				, null
				)]
		#endregion
		public string Value
		{
			get
			{
				// Throws until the value attribute is flagged present.
				if (!m_IsValidValue)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}

				return(m_Value);
			}
			set
			{
				value  = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;

				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get
			{
				return(
m_IsValidValue);
			}
			set
			{
				if (value != m_IsValidValue)
				{
					// A flag change empties the text, so Value cannot return stale text after the
					// flag is toggled.
					m_Value = "";

					m_IsValidValue = value;
				}
			}
		}

		#endregion


		#region Unit

		/// <summary>
		/// Xml simple type
		/// </summary>
		#region AttributeInfoEnumAttribute
			[AttributeInfoEnum (
				  "unit"
				, ""
				, "IsValidUnit"
				, typeof(Enumerations) 
				, "TYPEUnitFromString"
				, "TYPEUnitToString"
				, null
				)]
		#endregion
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
				{
					// Throws until the unit attribute is flagged present.
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}

				return(m_Unit);
			}
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit
		{
			get
			{
				return(
m_IsValidUnit);
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					// A flag change puts TYPEUnit.None back as the unit.
					m_Unit = Enumerations.TYPEUnit.None;

					m_IsValidUnit = value;
				}
			}
		}

		#endregion

		#region PrimitiveValue

		[PrimitiveValueInfo(
		  	  LiquidTechnologies.Runtime.Conversions.ConversionType.XmlString
			, null
			, WhitespaceUtils.WhitespaceRule.Preserve
			, ""
			, -1 
			, -1
			, "" 
			, "" 
			, "" 
			, ""
			, -1
			, -1
			, -1
			)]
		public string PrimitiveValue
		{
			get
			{
				return(
_primitiveValue);
			}
			set
			{
				// The text content is passed through Preserve and stored with no flag.
				value = WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		#endregion

		#region Namespace

		public override string Namespace
		{
			get
			{
				return(
"");
			}
		}

		#endregion

		#region GetBase

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion

		#region Fields

		/// <summary>
		/// Same five protected fields as each class above, kept in step by this class's Init and
		/// Clone.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		#endregion

	} // VentilationRateMinDuringCPR


} // namespace Zalrevel.UnifiedLogLib
