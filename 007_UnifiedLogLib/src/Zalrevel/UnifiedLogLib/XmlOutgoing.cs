/*
 * Serializable element classes for a log schema with no target namespace, built on the
 * LiquidTechnologies runtime, which maps them to XML through the attributes on each class and
 * property. Four element classes share one shape: a string value attribute and a unit enumeration
 * attribute, each guarded by its own validity flag, plus text content kept in PrimitiveValue.
 * AnyLogItemType models a schema choice: setting any child property clears all the others and
 * records the chosen element's name. Every constructor calls Init, which writes
 * Registration.iRegistrationIndicator so the runtime setup in Registration has run before an
 * object is used.
 */
namespace Zalrevel.UnifiedLogLib {
	using LiquidTechnologies.Runtime;

	/// <summary>
	/// Shared abstract base for the element classes below; it adds nothing to XmlGeneratedClass and
	/// exposes only a protected parameterless constructor.
	/// </summary>
	public abstract class XmlCommonBase : LiquidTechnologies.Runtime.XmlGeneratedClass {
		protected XmlCommonBase() : base() {
		}
	}

  
	//Represents 'AedEvaluationType'
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "AedEvaluationType", "", true, false, false)]
	public class AedEvaluationType : XmlCommonBase {
		
		/// <summary>
		/// Validity flag behind IsValidValue, the property name given to the value attribute's
		/// AttributeInfoPrimitive; Value throws while it is false.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		/// <summary>
		/// Unit enumeration value; TYPEUnit.None is the reset value used by Init and when
		/// IsValidUnit changes.
		/// </summary>
		protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		/// <summary>
		/// Element text content, kept apart from the two attributes and starting as an empty string
		/// rather than null.
		/// </summary>
		protected string _primitiveValue;
		
		/// <summary>
		/// The default constructor names the element after the type, while the string overload lets
		/// a parent place the same class under another element name.
		/// </summary>
		public AedEvaluationType() : 
				base() {
			_elementName = "AedEvaluationType";
			Init();
		}
		
		public AedEvaluationType(string elementName) : 
				base() {
			_elementName = elementName;
			Init();
		}
		
		/// <summary>
		/// Resets both attributes to unset (empty string, TYPEUnit.None, both flags false) and
		/// clears the text content. The first statement touches Registration's static field, which
		/// forces licence and namespace setup to have run before any instance exists.
		/// </summary>
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}
		
		/// <summary>
		/// Copies all five fields into a new instance with the same element name; the fields are
		/// strings, bools and an enum, so nothing mutable is shared with the original.
		/// </summary>
		public override object Clone() {
			AedEvaluationType tmp = new AedEvaluationType(_elementName);
			tmp.m_Value = m_Value;
			tmp.m_IsValidValue = m_IsValidValue;
			tmp.m_Unit = m_Unit;
			tmp.m_IsValidUnit = m_IsValidUnit;
			tmp._primitiveValue = _primitiveValue;
			return tmp;
		}
		
		/// <summary>
		/// An empty string places the element in no XML namespace; Namespace below returns the
		/// same.
		/// </summary>
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Value {
			get {
				// Reading an unset value throws LtInvalidStateException instead of returning the
				// empty default, so callers check IsValidValue first. The message names
				// valueValid, but the flag property here is IsValidValue.
				if ((m_IsValidValue == false)) {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
			set {
				// Input passes through the Preserve whitespace rule declared in the attribute
				// metadata. Assigning marks the value valid, so even an empty string counts as
				// set.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}
		
		public bool IsValidValue {
			get {
				return m_IsValidValue;
			}
			set {
				// Only a real change acts, and either direction wipes m_Value. Example: Value =
				// "12", then IsValidValue = false, then IsValidValue = true leaves Value returning
				// "", not "12". Setting the same flag again keeps the stored value.
				if ((value != m_IsValidValue)) {
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		/// <summary>
		/// Maps the unit attribute through the TYPEUnitFromString and TYPEUnitToString converters
		/// on Enumerations, which are named here as strings.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit {
			get {
				// Same guard as Value: throws until a unit is assigned or IsValidUnit is set true.
				if ((m_IsValidUnit == false)) {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
			set {
				// Any enum value, None included, marks the unit valid.
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}
		
		public bool IsValidUnit {
			get {
				return m_IsValidUnit;
			}
			set {
				// A change of flag resets the unit to None, so turning validity back on after
				// false yields None, not the earlier unit.
				if ((value != m_IsValidUnit)) {
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		/// <summary>
		/// Text content has no validity flag and never throws; it reads as an empty string until
		/// set.
		/// </summary>
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue {
			get {
				
				return this._primitiveValue;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				this._primitiveValue = value;
			}
		}
		
		public override string Namespace {
			get {
				return "";
			}
		}
		
		/// <summary>
		/// The object serves as its own runtime base; no wrapper is involved.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
	}
	
	//Represents 'AedTimeFirstCompression'
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "AedTimeFirstCompression", "", true, false, false)]
	public class AedTimeFirstCompression : XmlCommonBase {
		
		/// <summary>
		/// Same fields, construction, validity rules and cloning as AedEvaluationType; only the
		/// type and its default element name differ.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public AedTimeFirstCompression() : 
				base() {
			_elementName = "AedTimeFirstCompression";
			Init();
		}
		
		public AedTimeFirstCompression(string elementName) : 
				base() {
			_elementName = elementName;
			Init();
		}
		
		protected override void Init() {
			// Writing the Registration field here too ensures runtime setup even when this type is
			// the first one constructed.
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}
		
		public override object Clone() {
			AedTimeFirstCompression tmp = new AedTimeFirstCompression(_elementName);
			tmp.m_Value = m_Value;
			tmp.m_IsValidValue = m_IsValidValue;
			tmp.m_Unit = m_Unit;
			tmp.m_IsValidUnit = m_IsValidUnit;
			tmp._primitiveValue = _primitiveValue;
			return tmp;
		}
		
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Value {
			get {
				if ((m_IsValidValue == false)) {
					// Throws while the value flag is false, exactly as in AedEvaluationType.
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}
		
		public bool IsValidValue {
			get {
				return m_IsValidValue;
			}
			set {
				// Toggling the flag in either direction discards the text, so re-enabling gives an
				// empty but valid value.
				if ((value != m_IsValidValue)) {
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit {
			get {
				if ((m_IsValidUnit == false)) {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
			set {
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}
		
		public bool IsValidUnit {
			get {
				return m_IsValidUnit;
			}
			set {
				if ((value != m_IsValidUnit)) {
					// Dropping unit validity also resets the stored unit to None.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue {
			get {
				
				return this._primitiveValue;
			}
			set {
				// Text content is stored after the Preserve rule, with no validity flag involved.
				value = WhitespaceUtils.Preserve(value);
				this._primitiveValue = value;
			}
		}
		
		public override string Namespace {
			get {
				return "";
			}
		}
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
	}
	
	//Represents 'AedTimePads'
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "AedTimePads", "", true, false, false)]
	public class AedTimePads : XmlCommonBase {
		
		/// <summary>
		/// Same shape as AedEvaluationType: value and unit attributes, each with a validity flag,
		/// plus text content.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public AedTimePads() : 
				base() {
			_elementName = "AedTimePads";
			Init();
		}
		
		public AedTimePads(string elementName) : 
				base() {
			_elementName = elementName;
			Init();
		}
		
		protected override void Init() {
			// Forces Registration's static setup before any field is reset.
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}
		
		public override object Clone() {
			// The copy takes the current element name, so a copy of an instance created under
			// another element name keeps that name rather than the default.
			AedTimePads tmp = new AedTimePads(_elementName);
			tmp.m_Value = m_Value;
			tmp.m_IsValidValue = m_IsValidValue;
			tmp.m_Unit = m_Unit;
			tmp.m_IsValidUnit = m_IsValidUnit;
			tmp._primitiveValue = _primitiveValue;
			return tmp;
		}
		
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Value {
			get {
				if ((m_IsValidValue == false)) {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
			set {
				// Assigning the value always sets its flag, so there is no way to store a value
				// while it stays invalid.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}
		
		public bool IsValidValue {
			get {
				return m_IsValidValue;
			}
			set {
				// A no-op when the flag already matches; otherwise the stored text becomes "".
				if ((value != m_IsValidValue)) {
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit {
			get {
				if ((m_IsValidUnit == false)) {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
			set {
				// Assigning a unit is the usual way to make Unit readable without throwing.
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}
		
		public bool IsValidUnit {
			get {
				return m_IsValidUnit;
			}
			set {
				if ((value != m_IsValidUnit)) {
					// A flag change resets the unit to None regardless of direction.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue {
			get {
				
				return this._primitiveValue;
			}
			set {
				// Text content is kept under the Preserve rule and is independent of both
				// attribute flags.
				value = WhitespaceUtils.Preserve(value);
				this._primitiveValue = value;
			}
		}
		
		public override string Namespace {
			get {
				return "";
			}
		}
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
	}
	
	//Represents 'AedTimeShock'
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "AedTimeShock", "", true, false, false)]
	public class AedTimeShock : XmlCommonBase {
		
		/// <summary>
		/// Same fields and rules as the other three single-value element classes in this namespace.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		public AedTimeShock() : 
				base() {
			_elementName = "AedTimeShock";
			Init();
		}
		
		public AedTimeShock(string elementName) : 
				base() {
			_elementName = elementName;
			Init();
		}
		
		protected override void Init() {
			// Registration setup is triggered before the attributes are reset to unset.
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}
		
		public override object Clone() {
			AedTimeShock tmp = new AedTimeShock(_elementName);
			tmp.m_Value = m_Value;
			tmp.m_IsValidValue = m_IsValidValue;
			tmp.m_Unit = m_Unit;
			tmp.m_IsValidUnit = m_IsValidUnit;
			tmp._primitiveValue = _primitiveValue;
			return tmp;
		}
		
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Value {
			get {
				if ((m_IsValidValue == false)) {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
			set {
				// The setter marks the value valid as well as storing it, so IsValidValue reads
				// true afterwards.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}
		
		public bool IsValidValue {
			get {
				return m_IsValidValue;
			}
			set {
				if ((value != m_IsValidValue)) {
					m_Value = "";
					m_IsValidValue = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit {
			get {
				if ((m_IsValidUnit == false)) {
					// Reading Unit before a unit is assigned throws LtInvalidStateException.
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
			set {
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}
		
		public bool IsValidUnit {
			get {
				return m_IsValidUnit;
			}
			set {
				if ((value != m_IsValidUnit)) {
					// Clearing the flag wipes the unit back to None; a later read throws until it
					// is set again.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
		public string PrimitiveValue {
			get {
				
				return this._primitiveValue;
			}
			set {
				// Text content defaults to "" and never throws on read.
				value = WhitespaceUtils.Preserve(value);
				this._primitiveValue = value;
			}
		}
		
		public override string Namespace {
			get {
				return "";
			}
		}
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
	}
	
	//Represents 'AnyLogItemType'
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Choice, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "AnyLogItemType", "", true, false, false)]
	public class AnyLogItemType : XmlCommonBase {
		
		/// <summary>
		/// Twelve child slots, of which the setters keep at most one non-null by clearing the rest
		/// through ClearChoice.
		/// </summary>
		protected ParameterValuesType m_InitialParameterValues;
		protected ParameterValuesType m_FinalParameterValues;
		protected UserDefinedVariablesType m_InitialUdvValues;
		protected UserDefinedVariablesType m_FinalUdvValues;
		protected ParameterValuesType m_ParameterValues;
		protected CommentType m_Comment;
		protected InstructorFeedbackType m_InstructorFeedback;
		protected CompositeEventStartType m_CompositeEventStart;
		protected EventType m_Event;
		protected DrugEventType m_DrugEvent;
		protected FastForwardStartType m_FastForwardStart;
		protected FastForwardStopType m_FastForwardStop;
		/// <summary>
		/// XML name of the chosen child, or an empty string when no child is chosen; exposed
		/// through ChoiceSelectedElement.
		/// </summary>
		protected string _validElement;
		
		public AnyLogItemType() : 
				base() {
			_elementName = "AnyLogItemType";
			Init();
		}
		
		public AnyLogItemType(string elementName) : 
				base() {
			_elementName = elementName;
			Init();
		}
		
		/// <summary>
		/// Starts with no choice made: every child null and the selected name empty.
		/// </summary>
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			m_InitialParameterValues = null;
			m_FinalParameterValues = null;
			m_InitialUdvValues = null;
			m_FinalUdvValues = null;
			m_ParameterValues = null;
			m_Comment = null;
			m_InstructorFeedback = null;
			m_CompositeEventStart = null;
			m_Event = null;
			m_DrugEvent = null;
			m_FastForwardStart = null;
			m_FastForwardStop = null;
			_validElement = "";
		}
		
		/// <summary>
		/// Nulls every child and records selectedElement. Each setter calls this before storing its
		/// own field, so the new value survives the reset; an empty name leaves no choice selected.
		/// </summary>
		protected void ClearChoice(string selectedElement) {
			m_InitialParameterValues = null;
			m_FinalParameterValues = null;
			m_InitialUdvValues = null;
			m_FinalUdvValues = null;
			m_ParameterValues = null;
			m_Comment = null;
			m_InstructorFeedback = null;
			m_CompositeEventStart = null;
			m_Event = null;
			m_DrugEvent = null;
			m_FastForwardStart = null;
			m_FastForwardStop = null;
			_validElement = selectedElement;
		}
		
		/// <summary>
		/// Each non-null child is replaced in the copy by the result of its own Clone, cast back to
		/// the slot type; the selected element name is copied as is.
		/// </summary>
		public override object Clone() {
			AnyLogItemType tmp = new AnyLogItemType(_elementName);
			tmp.m_InitialParameterValues = null;
			if ((null != m_InitialParameterValues)) {
				tmp.m_InitialParameterValues = ((ParameterValuesType)(m_InitialParameterValues.Clone()));
			}
			tmp.m_FinalParameterValues = null;
			if ((null != m_FinalParameterValues)) {
				tmp.m_FinalParameterValues = ((ParameterValuesType)(m_FinalParameterValues.Clone()));
			}
			tmp.m_InitialUdvValues = null;
			if ((null != m_InitialUdvValues)) {
				tmp.m_InitialUdvValues = ((UserDefinedVariablesType)(m_InitialUdvValues.Clone()));
			}
			tmp.m_FinalUdvValues = null;
			if ((null != m_FinalUdvValues)) {
				tmp.m_FinalUdvValues = ((UserDefinedVariablesType)(m_FinalUdvValues.Clone()));
			}
			tmp.m_ParameterValues = null;
			if ((null != m_ParameterValues)) {
				tmp.m_ParameterValues = ((ParameterValuesType)(m_ParameterValues.Clone()));
			}
			tmp.m_Comment = null;
			if ((null != m_Comment)) {
				tmp.m_Comment = ((CommentType)(m_Comment.Clone()));
			}
			tmp.m_InstructorFeedback = null;
			if ((null != m_InstructorFeedback)) {
				tmp.m_InstructorFeedback = ((InstructorFeedbackType)(m_InstructorFeedback.Clone()));
			}
			tmp.m_CompositeEventStart = null;
			if ((null != m_CompositeEventStart)) {
				tmp.m_CompositeEventStart = ((CompositeEventStartType)(m_CompositeEventStart.Clone()));
			}
			tmp.m_Event = null;
			if ((null != m_Event)) {
				tmp.m_Event = ((EventType)(m_Event.Clone()));
			}
			tmp.m_DrugEvent = null;
			if ((null != m_DrugEvent)) {
				tmp.m_DrugEvent = ((DrugEventType)(m_DrugEvent.Clone()));
			}
			tmp.m_FastForwardStart = null;
			if ((null != m_FastForwardStart)) {
				tmp.m_FastForwardStart = ((FastForwardStartType)(m_FastForwardStart.Clone()));
			}
			tmp.m_FastForwardStop = null;
			if ((null != m_FastForwardStop)) {
				tmp.m_FastForwardStop = ((FastForwardStopType)(m_FastForwardStop.Clone()));
			}
			tmp._validElement = _validElement;
			return tmp;
		}
		
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("InitialParameterValues", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(ParameterValuesType))]
		public ParameterValuesType InitialParameterValues {
			get {
				return m_InitialParameterValues;
			}
			set {
				// The order matters: ClearChoice would null this field too, so the value is stored
				// after it. Assigning null clears the whole choice, for example after Comment was
				// set, leaving every child null and ChoiceSelectedElement empty.
				ClearChoice(((value == null) 
								? "" 
								: "InitialParameterValues"));
				if ((value == null)) {
					m_InitialParameterValues = null;
				}
				else {
					// The child is given this slot's element name before storing, so one
					// ParameterValuesType class can sit in the InitialParameterValues,
					// FinalParameterValues or ParameterValues slot.
					SetElementName(value, "InitialParameterValues");
					m_InitialParameterValues = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("FinalParameterValues", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(ParameterValuesType))]
		public ParameterValuesType FinalParameterValues {
			get {
				return m_FinalParameterValues;
			}
			set {
				// Example: setting FinalParameterValues while InitialParameterValues is set drops
				// the initial one, and ChoiceSelectedElement becomes "FinalParameterValues".
				ClearChoice(((value == null) 
								? "" 
								: "FinalParameterValues"));
				if ((value == null)) {
					m_FinalParameterValues = null;
				}
				else {
					SetElementName(value, "FinalParameterValues");
					m_FinalParameterValues = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("InitialUdvValues", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(UserDefinedVariablesType))]
		public UserDefinedVariablesType InitialUdvValues {
			get {
				return m_InitialUdvValues;
			}
			set {
				// Same pattern for user-defined variable values: clear all slots, record the name,
				// then store.
				ClearChoice(((value == null) 
								? "" 
								: "InitialUdvValues"));
				if ((value == null)) {
					m_InitialUdvValues = null;
				}
				else {
					SetElementName(value, "InitialUdvValues");
					m_InitialUdvValues = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("FinalUdvValues", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(UserDefinedVariablesType))]
		public UserDefinedVariablesType FinalUdvValues {
			get {
				return m_FinalUdvValues;
			}
			set {
				// Assigning a non-null value replaces any other chosen child, including
				// InitialUdvValues.
				ClearChoice(((value == null) 
								? "" 
								: "FinalUdvValues"));
				if ((value == null)) {
					m_FinalUdvValues = null;
				}
				else {
					SetElementName(value, "FinalUdvValues");
					m_FinalUdvValues = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("ParameterValues", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(ParameterValuesType))]
		public ParameterValuesType ParameterValues {
			get {
				return m_ParameterValues;
			}
			set {
				// Replacing the choice does not touch the removed child object itself; only this
				// object's reference to it is dropped.
				ClearChoice(((value == null) 
								? "" 
								: "ParameterValues"));
				if ((value == null)) {
					m_ParameterValues = null;
				}
				else {
					SetElementName(value, "ParameterValues");
					m_ParameterValues = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("Comment", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(CommentType))]
		public CommentType Comment {
			get {
				return m_Comment;
			}
			set {
				// Setting a comment makes it the only child; any previous event or value set is
				// discarded.
				ClearChoice(((value == null) 
								? "" 
								: "Comment"));
				if ((value == null)) {
					m_Comment = null;
				}
				else {
					SetElementName(value, "Comment");
					m_Comment = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("InstructorFeedback", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(InstructorFeedbackType))]
		public InstructorFeedbackType InstructorFeedback {
			get {
				return m_InstructorFeedback;
			}
			set {
				// Same clear-then-store order as the other choice setters.
				ClearChoice(((value == null) 
								? "" 
								: "InstructorFeedback"));
				if ((value == null)) {
					m_InstructorFeedback = null;
				}
				else {
					SetElementName(value, "InstructorFeedback");
					m_InstructorFeedback = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("CompositeEventStart", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(CompositeEventStartType))]
		public CompositeEventStartType CompositeEventStart {
			get {
				return m_CompositeEventStart;
			}
			set {
				// The recorded name is the XML element name passed to SetElementName on the child.
				ClearChoice(((value == null) 
								? "" 
								: "CompositeEventStart"));
				if ((value == null)) {
					m_CompositeEventStart = null;
				}
				else {
					SetElementName(value, "CompositeEventStart");
					m_CompositeEventStart = value;
				}
			}
		}
		
		/// <summary>
		/// The property is named event_, but the XML element name and the ChoiceSelectedElement
		/// entry are "Event".
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("Event", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(EventType))]
		public EventType event_ {
			get {
				return m_Event;
			}
			set {
				ClearChoice(((value == null) 
								? "" 
								: "Event"));
				if ((value == null)) {
					m_Event = null;
				}
				else {
					SetElementName(value, "Event");
					m_Event = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("DrugEvent", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(DrugEventType))]
		public DrugEventType DrugEvent {
			get {
				return m_DrugEvent;
			}
			set {
				// Null input leaves no choice selected, even if a different child was set before.
				ClearChoice(((value == null) 
								? "" 
								: "DrugEvent"));
				if ((value == null)) {
					m_DrugEvent = null;
				}
				else {
					SetElementName(value, "DrugEvent");
					m_DrugEvent = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("FastForwardStart", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(FastForwardStartType))]
		public FastForwardStartType FastForwardStart {
			get {
				return m_FastForwardStart;
			}
			set {
				// Selecting FastForwardStart clears FastForwardStop, so the two are never held
				// together.
				ClearChoice(((value == null) 
								? "" 
								: "FastForwardStart"));
				if ((value == null)) {
					m_FastForwardStart = null;
				}
				else {
					SetElementName(value, "FastForwardStart");
					m_FastForwardStart = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("FastForwardStop", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(FastForwardStopType))]
		public FastForwardStopType FastForwardStop {
			get {
				return m_FastForwardStop;
			}
			set {
				// The last choice setter; like the others, it calls SetElementName only for a
				// non-null value.
				ClearChoice(((value == null) 
								? "" 
								: "FastForwardStop"));
				if ((value == null)) {
					m_FastForwardStop = null;
				}
				else {
					SetElementName(value, "FastForwardStop");
					m_FastForwardStop = value;
				}
			}
		}
		
		/// <summary>
		/// Empty when no child is set. Otherwise it is the XML name of the one non-null child,
		/// which matches the property name except for event_, whose entry is "Event".
		/// </summary>
		public string ChoiceSelectedElement {
			get {
				return _validElement;
			}
		}
		
		/// <summary>
		/// No XML namespace, matching TargetNamespace.
		/// </summary>
		public override string Namespace {
			get {
				return "";
			}
		}
		
		/// <summary>
		/// The object serves as its own runtime base, as in the single-value element classes.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
	}
}
