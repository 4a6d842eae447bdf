/*
 * Defines two XML choice wrappers for a scenario schema. AnyConditionType holds one condition kind
 * out of thirteen, and AnyViewItemType holds one event or view-item kind out of eight. Every
 * choice setter works the same way: it calls ClearChoice to null all alternatives and record the
 * chosen element name, renames the assigned child with SetElementName, stores it, and then raises
 * NotifyPropertyChanged. The result is that, through the setters, at most one alternative is
 * non-null and ChoiceSelectedElement names it. Clone rebuilds an instance with the same element
 * name and calls Clone on each non-null child. AnyConditionType also carries a Location point that
 * sits outside the choice, and AnyViewItemType adds two boolean attributes, each with a validity
 * flag and a default value.
 */
namespace Zalrevel.ScenarioFileLib
{
	#region class AnyConditionType
	//===============================================================================
	#region common Imports
	#endregion common Imports

	[global::LiquidTechnologies.Runtime.XmlObjectInfoAttribute(
		global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Choice, 
		global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
		"AnyConditionType", "http://www.zalrevel.com/Scenario", 
		true, false, false)]
	public  class AnyConditionType : global::Zalrevel.ScenarioFile.XmlCommonBase
		{
		#region member variables
		/// <summary>
		/// These are the choice alternatives. The setters keep at most one of them non-null, and
		/// _validElement records which element name that one is serialised under.
		/// </summary>
		protected TimeoutConditionType m_TimeoutCondition = null;
		protected AndConditionType m_AndCondition = null;
		protected OrConditionType m_OrCondition = null;
		/// <summary>
		/// This alternative is typed by an interface, so its setter passes value.GetBase() to
		/// SetElementName, and Clone casts the cloned result back to ISimpleConditionType.
		/// </summary>
		protected ISimpleConditionType m_EventCondition = null;
		protected EventCountConditionType m_EventCountCondition = null;
		/// <summary>
		/// This field and the next two non-interface SingleValueConditionType fields share one
		/// type. Only the field that holds the object, and the element name its setter gives it,
		/// tell them apart.
		/// </summary>
		protected SingleValueConditionType m_EventValueCondition = null;
		protected ValueSetConditionType m_EventValueSetCondition = null;
		protected SingleValueConditionType m_ParamValueCondition = null;
		protected SingleValueConditionType m_UserDefinedValueCondition = null;
		protected CompositeEventConditionType m_CompositeEventCondition = null;
		protected DrugAmountConditionType m_DrugAmountCondition = null;
		protected DrugInfusionConditionType m_DrugInfusionCondition = null;
		protected ExpressionConditionType m_ExpressionCondition = null;
		/// <summary>
		/// Holds an empty string when no alternative is chosen; otherwise it holds the element name
		/// of the chosen one, for example "AndCondition". ChoiceSelectedElement exposes this value.
		/// </summary>
		protected string _validElement;
		/// <summary>
		/// Location is not part of the choice. ClearChoice never touches it, Init sets it to (0,0),
		/// and Clone copies it as a struct value.
		/// </summary>
		protected System.Windows.Point m_Location;
		#endregion member variables

		#region constructors
		//-------------------------------------------------------------------------------
		public AnyConditionType()
		{
			// The default element name; the other constructor lets a containing element choose the
			// name instead. Init runs only after _elementName is set.
			_elementName = @"AnyConditionType";
			Init();
		}

		//-------------------------------------------------------------------------------
		public AnyConditionType(string elementName)
		{
			// The caller supplies the element name this instance is known by, in place of
			// "AnyConditionType".
			_elementName = elementName;
			Init();
		}
		#endregion constructors

		#region IniT
		//-------------------------------------------------------------------------------
		protected override void Init()
		{
			// Resets a member reached through the Registration type name. This happens each time
			// an instance of this class is initialised.
			global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_TimeoutCondition = null;
			m_AndCondition = null;
			m_OrCondition = null;
			m_EventCondition = null;
			m_EventCountCondition = null;
			m_EventValueCondition = null;
			m_EventValueSetCondition = null;
			m_ParamValueCondition = null;
			m_UserDefinedValueCondition = null;
			m_CompositeEventCondition = null;
			m_DrugAmountCondition = null;
			m_DrugInfusionCondition = null;
			m_ExpressionCondition = null;
			// An empty string means no alternative is selected, which matches the null alternative
			// fields above.
			_validElement = "";
			// The struct fields are assigned in place; this works because m_Location is a field,
			// not a property.
			m_Location.X = 0;
			m_Location.Y = 0;
		}
		#endregion IniT

		#region ClearChoice
		//-------------------------------------------------------------------------------
		protected void ClearChoice(string selectedElement)
		{
			// Nulls every alternative, including the one the calling setter is about to assign, so
			// the setter must store its value afterwards. Passing "" leaves the whole choice
			// empty.
			m_TimeoutCondition = null;
			m_AndCondition = null;
			m_OrCondition = null;
			m_EventCondition = null;
			m_EventCountCondition = null;
			m_EventValueCondition = null;
			m_EventValueSetCondition = null;
			m_ParamValueCondition = null;
			m_UserDefinedValueCondition = null;
			m_CompositeEventCondition = null;
			m_DrugAmountCondition = null;
			m_DrugInfusionCondition = null;
			m_ExpressionCondition = null;
			_validElement = selectedElement;
		}
		#endregion ClearChoice

		#region Clone
		//-------------------------------------------------------------------------------
		public override object Clone()
		{
			// The new instance already has all alternatives nulled by Init. Each non-null child
			// then receives the result of its own Clone, cast back to the field type, so the new
			// object holds no reference to this object's child instances.
			AnyConditionType newObject = new AnyConditionType(_elementName);
			newObject.m_TimeoutCondition = null;
			if (m_TimeoutCondition != null) newObject.m_TimeoutCondition = ((TimeoutConditionType)m_TimeoutCondition.Clone());
			newObject.m_AndCondition = null;
			if (m_AndCondition != null) newObject.m_AndCondition = ((AndConditionType)m_AndCondition.Clone());
			newObject.m_OrCondition = null;
			if (m_OrCondition != null) newObject.m_OrCondition = ((OrConditionType)m_OrCondition.Clone());
			newObject.m_EventCondition = null;
			if (m_EventCondition != null) newObject.m_EventCondition = ((ISimpleConditionType)m_EventCondition.Clone());
			newObject.m_EventCountCondition = null;
			if (m_EventCountCondition != null) newObject.m_EventCountCondition = ((EventCountConditionType)m_EventCountCondition.Clone());
			newObject.m_EventValueCondition = null;
			if (m_EventValueCondition != null) newObject.m_EventValueCondition = ((SingleValueConditionType)m_EventValueCondition.Clone());
			newObject.m_EventValueSetCondition = null;
			if (m_EventValueSetCondition != null) newObject.m_EventValueSetCondition = ((ValueSetConditionType)m_EventValueSetCondition.Clone());
			newObject.m_ParamValueCondition = null;
			if (m_ParamValueCondition != null) newObject.m_ParamValueCondition = ((SingleValueConditionType)m_ParamValueCondition.Clone());
			newObject.m_UserDefinedValueCondition = null;
			if (m_UserDefinedValueCondition != null) newObject.m_UserDefinedValueCondition = ((SingleValueConditionType)m_UserDefinedValueCondition.Clone());
			newObject.m_CompositeEventCondition = null;
			if (m_CompositeEventCondition != null) newObject.m_CompositeEventCondition = ((CompositeEventConditionType)m_CompositeEventCondition.Clone());
			newObject.m_DrugAmountCondition = null;
			if (m_DrugAmountCondition != null) newObject.m_DrugAmountCondition = ((DrugAmountConditionType)m_DrugAmountCondition.Clone());
			newObject.m_DrugInfusionCondition = null;
			if (m_DrugInfusionCondition != null) newObject.m_DrugInfusionCondition = ((DrugInfusionConditionType)m_DrugInfusionCondition.Clone());
			newObject.m_ExpressionCondition = null;
			if (m_ExpressionCondition != null) newObject.m_ExpressionCondition = ((ExpressionConditionType)m_ExpressionCondition.Clone());
			// The selected-element name and Location are copied directly; a string cannot be
			// changed in place, and Point is a value type.
			newObject._validElement = _validElement;
			newObject.m_Location = m_Location;

			return newObject;
		}
		#endregion Clone

		#region Public Properties

		//-------------------------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{
				// Returns the same namespace URI that appears in the class's
				// XmlObjectInfoAttribute.
				return @"http://www.zalrevel.com/Scenario";
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"TimeoutCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(TimeoutConditionType))]
		public TimeoutConditionType TimeoutCondition
			{
			// Returns null whenever a different alternative is selected, or when none is.
			get{ return m_TimeoutCondition; }
			set{
				// ClearChoice runs first, so setting this property drops whichever alternative was
				// selected before. For example, if AndCondition is set, assigning TimeoutCondition
				// nulls m_AndCondition, and ChoiceSelectedElement becomes "TimeoutCondition".
				// Assigning null here clears every alternative, not just this one.
				ClearChoice((value==null) ? "" : "TimeoutCondition");
				if (value == null) m_TimeoutCondition = null;
				else
				{
					// Renames the passed object's element to "TimeoutCondition" whatever name it
					// had before. This changes the caller's object, not a copy.
					SetElementName(value, "TimeoutCondition");
					m_TimeoutCondition = value;
				}
				// Only this property's change is notified; alternatives cleared by ClearChoice
				// raise no notification of their own.
				NotifyPropertyChanged("TimeoutCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"AndCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(AndConditionType))]
		public AndConditionType AndCondition
			{
			get{ return m_AndCondition; }
			set{
				// Follows the same order as the TimeoutCondition setter: clear all alternatives,
				// rename the child, store it, then notify.
				ClearChoice((value==null) ? "" : "AndCondition");
				if (value == null) m_AndCondition = null;
				else
				{
					SetElementName(value, "AndCondition");
					m_AndCondition = value;
				}
				NotifyPropertyChanged("AndCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"OrCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(OrConditionType))]
		public OrConditionType OrCondition
			{
			get{ return m_OrCondition; }
			set{
				ClearChoice((value==null) ? "" : "OrCondition");
				if (value == null) m_OrCondition = null;
				else
				{
					SetElementName(value, "OrCondition");
					m_OrCondition = value;
				}
				NotifyPropertyChanged("OrCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceAbsClsOptAttribute(
			"EventCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(ClassFactory), "ISimpleConditionTypeCreateObject")]
		public ISimpleConditionType EventCondition
			{
			// The attribute names a ClassFactory method, ISimpleConditionTypeCreateObject, rather
			// than a concrete class, because the property type is an interface.
			get{ return m_EventCondition; }
			set{
				ClearChoice((value==null) ? "" : "EventCondition");
				if (value == null) m_EventCondition = null;
				else
				{
					// Unlike the class-typed setters, the field is stored before renaming, and the
					// renaming goes through GetBase() because SetElementName is given the
					// XmlObjectBase behind the interface.
					m_EventCondition = value;
					SetElementName(value.GetBase(), "EventCondition");
				}
				NotifyPropertyChanged("EventCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"EventCountCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(EventCountConditionType))]
		public EventCountConditionType EventCountCondition
			{
			get{ return m_EventCountCondition; }
			set{
				ClearChoice((value==null) ? "" : "EventCountCondition");
				if (value == null) m_EventCountCondition = null;
				else
				{
					SetElementName(value, "EventCountCondition");
					m_EventCountCondition = value;
				}
				NotifyPropertyChanged("EventCountCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"EventValueCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(SingleValueConditionType))]
		public SingleValueConditionType EventValueCondition
			{
			get{ return m_EventValueCondition; }
			set{
				// Suppose one SingleValueConditionType instance is assigned here and then to
				// ParamValueCondition. The second setter clears this field and renames the shared
				// object's element to "ParamValueCondition".
				ClearChoice((value==null) ? "" : "EventValueCondition");
				if (value == null) m_EventValueCondition = null;
				else
				{
					SetElementName(value, "EventValueCondition");
					m_EventValueCondition = value;
				}
				NotifyPropertyChanged("EventValueCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"EventValueSetCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(ValueSetConditionType))]
		public ValueSetConditionType EventValueSetCondition
			{
			get{ return m_EventValueSetCondition; }
			set{
				ClearChoice((value==null) ? "" : "EventValueSetCondition");
				if (value == null) m_EventValueSetCondition = null;
				else
				{
					SetElementName(value, "EventValueSetCondition");
					m_EventValueSetCondition = value;
				}
				NotifyPropertyChanged("EventValueSetCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"ParamValueCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(SingleValueConditionType))]
		public SingleValueConditionType ParamValueCondition
			{
			get{ return m_ParamValueCondition; }
			set{
				// Holds the same type as EventValueCondition; only the element name given to the
				// child and the _validElement value differ.
				ClearChoice((value==null) ? "" : "ParamValueCondition");
				if (value == null) m_ParamValueCondition = null;
				else
				{
					SetElementName(value, "ParamValueCondition");
					m_ParamValueCondition = value;
				}
				NotifyPropertyChanged("ParamValueCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"UserDefinedValueCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(SingleValueConditionType))]
		public SingleValueConditionType UserDefinedValueCondition
			{
			get{ return m_UserDefinedValueCondition; }
			set{
				// Uses the same type again, with the element name "UserDefinedValueCondition"; a
				// null assignment empties the whole choice.
				ClearChoice((value==null) ? "" : "UserDefinedValueCondition");
				if (value == null) m_UserDefinedValueCondition = null;
				else
				{
					SetElementName(value, "UserDefinedValueCondition");
					m_UserDefinedValueCondition = value;
				}
				NotifyPropertyChanged("UserDefinedValueCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"CompositeEventCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(CompositeEventConditionType))]
		public CompositeEventConditionType CompositeEventCondition
			{
			get{ return m_CompositeEventCondition; }
			set{
				// Selecting this alternative discards any other condition, including an And or Or
				// condition.
				ClearChoice((value==null) ? "" : "CompositeEventCondition");
				if (value == null) m_CompositeEventCondition = null;
				else
				{
					SetElementName(value, "CompositeEventCondition");
					m_CompositeEventCondition = value;
				}
				NotifyPropertyChanged("CompositeEventCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"DrugAmountCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(DrugAmountConditionType))]
		public DrugAmountConditionType DrugAmountCondition
			{
			get{ return m_DrugAmountCondition; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "DrugAmountCondition");
				if (value == null) m_DrugAmountCondition = null;
				else
				{
					SetElementName(value, "DrugAmountCondition");
					m_DrugAmountCondition = value;
				}
				NotifyPropertyChanged("DrugAmountCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"DrugInfusionCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(DrugInfusionConditionType))]
		public DrugInfusionConditionType DrugInfusionCondition
			{
			get{ return m_DrugInfusionCondition; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "DrugInfusionCondition");
				if (value == null) m_DrugInfusionCondition = null;
				else
				{
					SetElementName(value, "DrugInfusionCondition");
					m_DrugInfusionCondition = value;
				}
				NotifyPropertyChanged("DrugInfusionCondition");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"ExpressionCondition", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(ExpressionConditionType))]
		public ExpressionConditionType ExpressionCondition
			{
			get{ return m_ExpressionCondition; }
			set{
				// This is the last alternative. Assigning null here also empties the choice, even
				// if a different alternative is selected.
				ClearChoice((value==null) ? "" : "ExpressionCondition");
				if (value == null) m_ExpressionCondition = null;
				else
				{
					SetElementName(value, "ExpressionCondition");
					m_ExpressionCondition = value;
				}
				NotifyPropertyChanged("ExpressionCondition");
			}
		}
		/// <summary>
		/// A read-only view of _validElement. It is "" after construction, after a null assignment
		/// to any choice property, or after ClearChoice(""); otherwise it holds the chosen element
		/// name.
		/// </summary>
		public string ChoiceSelectedElement
		{
			get { return _validElement; }
		}
		public override string Namespace { get { return @"http://www.zalrevel.com/Scenario"; } }
		/// <summary>
		/// The object is its own XmlObjectBase, so this returns this instance.
		/// </summary>
		public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() { return this; }
		#endregion Public Properties
		/// <summary>
		/// Changing Location raises its own notification. Choice setters neither reset it nor
		/// report it.
		/// </summary>
		public System.Windows.Point Location
		{
			get
			{
				return m_Location;
			}
			set
			{
				m_Location = value;
				NotifyPropertyChanged("Location");
			}
		}
	}
	//===============================================================================
	#endregion class AnyConditionType

	#region class AnyViewItemType
	//===============================================================================
	[global::LiquidTechnologies.Runtime.XmlObjectInfoAttribute(
		global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Choice, 
		global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
		"AnyViewItemType", "http://www.zalrevel.com/Scenario", 
		true, false, false)]
	public  class AnyViewItemType : global::Zalrevel.ScenarioFile.XmlCommonBase
		{
		#region member variables
		/// <summary>
		/// Each attribute has a value field and an IsValid flag. The getters throw while the flag
		/// is false, and Init sets both flags to true.
		/// </summary>
		protected bool m_IsValidIncludeInView;
		protected bool m_IncludeInView;
		protected bool m_IsValidPreselectInView;
		protected bool m_PreselectInView;
		/// <summary>
		/// These are the choice alternatives. Their setters keep at most one non-null, and they
		/// leave the two attribute fields untouched.
		/// </summary>
		protected IEventType m_Event = null;
		protected DrugEventType m_DrugEvent = null;
		protected BoolEventType m_BoolEvent = null;
		protected IntEventType m_IntEvent = null;
		protected DoubleEventType m_DoubleEvent = null;
		protected EnumEventType m_EnumEvent = null;
		protected StringEventType m_StringEvent = null;
		protected CompositeViewItemType m_CompositeViewItem = null;
		/// <summary>
		/// Holds "" when no alternative is chosen, otherwise the element name, for example
		/// "BoolEvent".
		/// </summary>
		protected string _validElement;
		#endregion member variables

		#region constructors
		//-------------------------------------------------------------------------------
		public AnyViewItemType()
		{
			// The default element name; the other constructor lets a containing element choose the
			// name instead. Init runs afterwards.
			_elementName = @"AnyViewItemType";
			Init();
		}

		//-------------------------------------------------------------------------------
		public AnyViewItemType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion constructors

		#region IniT
		//-------------------------------------------------------------------------------
		protected override void Init()
		{
			// Resets the same member reached through the Registration type name as
			// AnyConditionType.Init does.
			global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// Converts the literal "true" to get the default, which matches the "true" default in
			// the IncludeInView attribute metadata.
			m_IncludeInView = (bool)global::LiquidTechnologies.Runtime.Conversions.booleanFromString(@"true", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidIncludeInView = true;
			// Converts the literal "false" to get the default, which matches the "false" default
			// in the PreselectInView attribute metadata.
			m_PreselectInView = (bool)global::LiquidTechnologies.Runtime.Conversions.booleanFromString(@"false", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			// Both attributes start out valid, so their getters work straight after construction.
			m_IsValidPreselectInView = true;
			m_Event = null;
			m_DrugEvent = null;
			m_BoolEvent = null;
			m_IntEvent = null;
			m_DoubleEvent = null;
			m_EnumEvent = null;
			m_StringEvent = null;
			m_CompositeViewItem = null;
			_validElement = "";
		}
		#endregion IniT

		#region ClearChoice
		//-------------------------------------------------------------------------------
		protected void ClearChoice(string selectedElement)
		{
			// Only the alternatives are cleared here; IncludeInView and PreselectInView keep their
			// values when the selected event changes.
			m_Event = null;
			m_DrugEvent = null;
			m_BoolEvent = null;
			m_IntEvent = null;
			m_DoubleEvent = null;
			m_EnumEvent = null;
			m_StringEvent = null;
			m_CompositeViewItem = null;
			_validElement = selectedElement;
		}
		#endregion ClearChoice

		#region Clone
		//-------------------------------------------------------------------------------
		public override object Clone()
		{
			// Copies the attribute values and validity flags before the alternatives. Each
			// non-null child is replaced by its own Clone result, cast back to the field type.
			AnyViewItemType newObject = new AnyViewItemType(_elementName);
			newObject.m_IncludeInView = m_IncludeInView;
			newObject.m_IsValidIncludeInView = m_IsValidIncludeInView;
			newObject.m_PreselectInView = m_PreselectInView;
			newObject.m_IsValidPreselectInView = m_IsValidPreselectInView;
			newObject.m_Event = null;
			if (m_Event != null) newObject.m_Event = ((IEventType)m_Event.Clone());
			newObject.m_DrugEvent = null;
			if (m_DrugEvent != null) newObject.m_DrugEvent = ((DrugEventType)m_DrugEvent.Clone());
			newObject.m_BoolEvent = null;
			if (m_BoolEvent != null) newObject.m_BoolEvent = ((BoolEventType)m_BoolEvent.Clone());
			newObject.m_IntEvent = null;
			if (m_IntEvent != null) newObject.m_IntEvent = ((IntEventType)m_IntEvent.Clone());
			newObject.m_DoubleEvent = null;
			if (m_DoubleEvent != null) newObject.m_DoubleEvent = ((DoubleEventType)m_DoubleEvent.Clone());
			newObject.m_EnumEvent = null;
			if (m_EnumEvent != null) newObject.m_EnumEvent = ((EnumEventType)m_EnumEvent.Clone());
			newObject.m_StringEvent = null;
			if (m_StringEvent != null) newObject.m_StringEvent = ((StringEventType)m_StringEvent.Clone());
			newObject.m_CompositeViewItem = null;
			if (m_CompositeViewItem != null) newObject.m_CompositeViewItem = ((CompositeViewItemType)m_CompositeViewItem.Clone());
			// Copies the selected element name so that ChoiceSelectedElement on the copy matches
			// the original.
			newObject._validElement = _validElement;

			return newObject;
		}
		#endregion Clone

		#region Public Properties

		//-------------------------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{
				// Returns the same namespace URI as the class's XmlObjectInfoAttribute.
				return @"http://www.zalrevel.com/Scenario";
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute(
			"IncludeInView", "", "IsValidIncludeInView",
			global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_boolean, null,
			global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse,
			"", -1, -1, "", "", "", "", -1, -1, -1,
			"true")]
		public bool IncludeInView
		{
			get
			{
				// Reading the value while m_IsValidIncludeInView is false throws
				// LtInvalidStateException instead of returning the stored bool.
				if (!m_IsValidIncludeInView) throw (new global::LiquidTechnologies.Runtime.LtInvalidStateException(@"The Property IncludeInView is not valid. Set IncludeInViewValid = true"));
				return m_IncludeInView;
			}
			set
			{
				// Assigning a value always marks the attribute valid, so a setter call makes the
				// getter usable again.
				m_IsValidIncludeInView = true;
				m_IncludeInView = value;
				NotifyPropertyChanged("IncludeInView");
			}
		}
		public bool IsValidIncludeInView
		{ 
			get { return m_IsValidIncludeInView; } 
			set
			{
				// Acts only when the flag actually changes, and then resets the value to the
				// default true in either direction. For example, if IncludeInView is false,
				// setting the flag false and then true leaves IncludeInView true. Setting the flag
				// to its current value changes nothing.
				if (value != m_IsValidIncludeInView)
				{
					m_IncludeInView = (bool)global::LiquidTechnologies.Runtime.Conversions.booleanFromString(@"true", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidIncludeInView = value;
				}
			} 
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute(
			"PreselectInView", "", "IsValidPreselectInView",
			global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_boolean, null,
			global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse,
			"", -1, -1, "", "", "", "", -1, -1, -1,
			"false")]
		public bool PreselectInView
		{
			get
			{
				// Throws LtInvalidStateException while the attribute is marked invalid.
				if (!m_IsValidPreselectInView) throw (new global::LiquidTechnologies.Runtime.LtInvalidStateException(@"The Property PreselectInView is not valid. Set PreselectInViewValid = true"));
				return m_PreselectInView;
			}
			set
			{
				// Assigning a value marks PreselectInView valid before storing it.
				m_IsValidPreselectInView = true;
				m_PreselectInView = value;
				NotifyPropertyChanged("PreselectInView");
			}
		}
		public bool IsValidPreselectInView
		{ 
			get { return m_IsValidPreselectInView; } 
			set
			{
				// Changing the flag resets PreselectInView to its default false, so a false value
				// then a true value for the flag yields false whatever value was stored before.
				if (value != m_IsValidPreselectInView)
				{
					m_PreselectInView = (bool)global::LiquidTechnologies.Runtime.Conversions.booleanFromString(@"false", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidPreselectInView = value;
				}
			} 
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceAbsClsOptAttribute(
			"Event", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(ClassFactory), "IEventTypeCreateObject")]
		public IEventType event_
			{
			// The C# property name is event_, and the notification uses that name, while the XML
			// element name given to the child is "Event".
			get{ return m_Event; }
			set{
				ClearChoice((value==null) ? "" : "Event");
				if (value == null) m_Event = null;
				else
				{
					// As with EventCondition, the field is stored first, and the element is
					// renamed through GetBase() because the type is an interface.
					m_Event = value;
					SetElementName(value.GetBase(), "Event");
				}
				NotifyPropertyChanged("event_");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"DrugEvent", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(DrugEventType))]
		public DrugEventType DrugEvent
			{
			get{ return m_DrugEvent; }
			set{
				// Selecting DrugEvent drops any other event kind, including a generic event held
				// in event_.
				ClearChoice((value==null) ? "" : "DrugEvent");
				if (value == null) m_DrugEvent = null;
				else
				{
					SetElementName(value, "DrugEvent");
					m_DrugEvent = value;
				}
				NotifyPropertyChanged("DrugEvent");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"BoolEvent", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(BoolEventType))]
		public BoolEventType BoolEvent
			{
			get{ return m_BoolEvent; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "BoolEvent");
				if (value == null) m_BoolEvent = null;
				else
				{
					SetElementName(value, "BoolEvent");
					m_BoolEvent = value;
				}
				NotifyPropertyChanged("BoolEvent");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"IntEvent", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(IntEventType))]
		public IntEventType IntEvent
			{
			get{ return m_IntEvent; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "IntEvent");
				if (value == null) m_IntEvent = null;
				else
				{
					SetElementName(value, "IntEvent");
					m_IntEvent = value;
				}
				NotifyPropertyChanged("IntEvent");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"DoubleEvent", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(DoubleEventType))]
		public DoubleEventType DoubleEvent
			{
			get{ return m_DoubleEvent; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "DoubleEvent");
				if (value == null) m_DoubleEvent = null;
				else
				{
					SetElementName(value, "DoubleEvent");
					m_DoubleEvent = value;
				}
				NotifyPropertyChanged("DoubleEvent");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"EnumEvent", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(EnumEventType))]
		public EnumEventType EnumEvent
			{
			get{ return m_EnumEvent; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "EnumEvent");
				if (value == null) m_EnumEvent = null;
				else
				{
					SetElementName(value, "EnumEvent");
					m_EnumEvent = value;
				}
				NotifyPropertyChanged("EnumEvent");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"StringEvent", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(StringEventType))]
		public StringEventType StringEvent
			{
			get{ return m_StringEvent; }
			set{
				// Follows the same clear-rename-store-notify sequence as the other choice setters.
				ClearChoice((value==null) ? "" : "StringEvent");
				if (value == null) m_StringEvent = null;
				else
				{
					SetElementName(value, "StringEvent");
					m_StringEvent = value;
				}
				NotifyPropertyChanged("StringEvent");
			}
		}

		//-------------------------------------------------------------------------------
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOptAttribute(
			"CompositeViewItem", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, 
			typeof(CompositeViewItemType))]
		public CompositeViewItemType CompositeViewItem
			{
			get{ return m_CompositeViewItem; }
			set{
				// Assigning null here empties the whole event choice, but IncludeInView and
				// PreselectInView are left as they were.
				ClearChoice((value==null) ? "" : "CompositeViewItem");
				if (value == null) m_CompositeViewItem = null;
				else
				{
					SetElementName(value, "CompositeViewItem");
					m_CompositeViewItem = value;
				}
				NotifyPropertyChanged("CompositeViewItem");
			}
		}
		/// <summary>
		/// Returns "" when no alternative is selected, otherwise the element name set by the last
		/// non-null choice assignment.
		/// </summary>
		public string ChoiceSelectedElement
		{
			get { return _validElement; }
		}
		public override string Namespace { get { return @"http://www.zalrevel.com/Scenario"; } }
		/// <summary>
		/// Returns this instance as its own XmlObjectBase.
		/// </summary>
		public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() { return this; }
		#endregion Public Properties
	}
	//===============================================================================
	#endregion class AnyViewItemType
}
