/*
 * Typed objects for three elements of the scenario XML schema, each mapped onto the
 * LiquidTechnologies runtime by attributes that name its XML attributes, child elements and text
 * conversions. Both constructors of every class store the element name and then call Init, which
 * sets the defaults. Clone builds a copy through that same constructor and then overwrites each
 * field, deep-cloning child objects. Optional attributes pair a value field with an IsValid flag:
 * the value getter throws while the flag is false, the value setter raises the flag, and changing
 * the flag resets the value to its default. Value setters call NotifyPropertyChanged so that
 * listeners see edits.
 */
namespace Zalrevel.ScenarioFileLib
{
	//== EXECUTION ELEMENT STATES =========================================
	[global::LiquidTechnologies.Runtime.XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, "ExecutionElementType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ExecutionElementType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		/// <summary>
		/// Stored identifier of this element; it has no IsValid flag, so its getter never throws,
		/// and Init starts it at 0.
		/// </summary>
		protected uint m_StorageId;
		/// <summary>
		/// Each m_IsValid field records whether the value field paired with it holds a readable
		/// value; the matching property getter throws LtInvalidStateException while the flag is
		/// false.
		/// </summary>
		protected bool m_IsValidVisibleInOnTheFly;
		protected bool m_VisibleInOnTheFly;
		protected bool m_IsValidRemovePendingDelays;
		protected bool m_RemovePendingDelays;
		protected bool m_IsValidDefaultNrShocksToEnterState;
		protected int m_DefaultNrShocksToEnterState;
		protected bool m_IsValidDefaultShockThreshold_Joule;
		protected int m_DefaultShockThreshold_Joule;
		/// <summary>
		/// Optional child elements, where null means the element is absent; Clone copies any that
		/// are set instead of sharing them.
		/// </summary>
		protected TranslatableStringType m_DisplayName;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_EntryResponse;
		protected ResponseGroupType m_ExitResponse;
		protected ConditionsType m_Conditions;
		/// <summary>
		/// Plain point value whose property carries no LiquidTechnologies info attribute, unlike
		/// every other stored value in this class; Init places it at the origin.
		/// </summary>
		protected global::System.Windows.Point m_Location;

		/// <summary>
		/// Uses the schema type name as the element name; the overload below accepts any other
		/// name, and Clone uses it to keep the source object's name.
		/// </summary>
		public ExecutionElementType()
		{
			_elementName = "ExecutionElementType";
			Init();
		}
		public ExecutionElementType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Resets every field to its schema default: both booleans false, both integer attributes
		/// 0, all four flags raised so the defaults read without throwing, no child elements and
		/// the location at (0, 0). It also writes 0 to the static
		/// Registration.iRegistrationIndicator each time an object is built.
		/// </summary>
		protected override void Init()
		{

			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_StorageId = 0;
			// Defaults pass through the same text conversions as the attribute text, so "false"
			// becomes false and "0" becomes 0, matching the default given in each property's
			// attribute.
			m_VisibleInOnTheFly = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidVisibleInOnTheFly = true;
			m_RemovePendingDelays = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidRemovePendingDelays = true;
			m_DefaultNrShocksToEnterState = global::LiquidTechnologies.Runtime.Conversions.i4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDefaultNrShocksToEnterState = true;
			m_DefaultShockThreshold_Joule = global::LiquidTechnologies.Runtime.Conversions.i4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDefaultShockThreshold_Joule = true;
			m_DisplayName = null;
			m_Description = null;
			m_EntryResponse = null;
			m_ExitResponse = null;
			m_Conditions = null;
			m_Location = new global::System.Windows.Point(0.0, 0.0);
		}

		/// <summary>
		/// Constructing the copy runs Init first, and every field, IsValid flags included, is then
		/// overwritten, so an attribute that is invalid in the source stays invalid in the copy.
		/// </summary>
		public override object Clone()
		{
			ExecutionElementType loC_Otr = new ExecutionElementType(_elementName);
			loC_Otr.m_StorageId = m_StorageId;
			loC_Otr.m_VisibleInOnTheFly = m_VisibleInOnTheFly;
			loC_Otr.m_IsValidVisibleInOnTheFly = m_IsValidVisibleInOnTheFly;
			loC_Otr.m_RemovePendingDelays = m_RemovePendingDelays;
			loC_Otr.m_IsValidRemovePendingDelays = m_IsValidRemovePendingDelays;
			loC_Otr.m_DefaultNrShocksToEnterState = m_DefaultNrShocksToEnterState;
			loC_Otr.m_IsValidDefaultNrShocksToEnterState = m_IsValidDefaultNrShocksToEnterState;
			loC_Otr.m_DefaultShockThreshold_Joule = m_DefaultShockThreshold_Joule;
			loC_Otr.m_IsValidDefaultShockThreshold_Joule = m_IsValidDefaultShockThreshold_Joule;
			// Each child is cloned rather than shared, so edits to a child of the copy never reach
			// the original; a null child stays null.
			loC_Otr.m_DisplayName = null; if (m_DisplayName != null) loC_Otr.m_DisplayName = (TranslatableStringType)m_DisplayName.Clone();
			loC_Otr.m_Description = null; if (m_Description != null) loC_Otr.m_Description = (TranslatableStringType)m_Description.Clone();
			loC_Otr.m_EntryResponse = null; if (m_EntryResponse != null) loC_Otr.m_EntryResponse = (ResponseGroupType)m_EntryResponse.Clone();
			loC_Otr.m_ExitResponse = null; if (m_ExitResponse != null) loC_Otr.m_ExitResponse = (ResponseGroupType)m_ExitResponse.Clone();
			loC_Otr.m_Conditions = null; if (m_Conditions != null) loC_Otr.m_Conditions = (ConditionsType)m_Conditions.Clone();
			// Point is a value type, so plain assignment is already a full copy.
			loC_Otr.m_Location = m_Location;
			return loC_Otr;
		}

		/// <summary>
		/// Returns the same namespace string as the Namespace property further down.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The setter has no equality check, so assigning the current value still raises a change
		/// notification.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("StorageId", "http://www.zalrevel.com/Scenario", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_U4, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
		public uint StorageId
		{
			get
			{
				return m_StorageId;
			}
			set
			{
				m_StorageId = value;
				NotifyPropertyChanged("StorageId");
			}
		}
		/// <summary>
		/// Reading while the flag is false throws; writing any value first raises the flag and then
		/// notifies.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("VisibleInOnTheFly", "", "IsValidVisibleInOnTheFly", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_BOOLEAN, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
		public bool VisibleInOnTheFly
		{
			get
			{
				if (!m_IsValidVisibleInOnTheFly)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property VisibleInOnTheFly is not valid. Set VisibleInOnTheFlyValid = true");
				return m_VisibleInOnTheFly;
			}
			set
			{
				m_IsValidVisibleInOnTheFly = true;
				m_VisibleInOnTheFly = value;
				NotifyPropertyChanged("VisibleInOnTheFly");
			}
		}

		/// <summary>
		/// Changing the flag in either direction resets the value to false, so a value set earlier
		/// is lost: after VisibleInOnTheFly = true, setting the flag false and then true again
		/// reads false. Assigning the current flag value does nothing, and this setter raises no
		/// change notification.
		/// </summary>
		public bool IsValidVisibleInOnTheFly
		{
			get
			{
				return m_IsValidVisibleInOnTheFly;
			}
			set
			{
				if (value != m_IsValidVisibleInOnTheFly)
				{
					m_VisibleInOnTheFly = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidVisibleInOnTheFly = value;
				}
			}
		}
		/// <summary>
		/// Same flag rule as VisibleInOnTheFly: writing raises the flag, and reading with the flag
		/// down throws.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("RemovePendingDelays", "", "IsValidRemovePendingDelays", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_BOOLEAN, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
		public bool RemovePendingDelays
		{
			get
			{
				if (!m_IsValidRemovePendingDelays)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property RemovePendingDelays is not valid. Set RemovePendingDelaysValid = true");
				return m_RemovePendingDelays;
			}
			set
			{
				m_IsValidRemovePendingDelays = true;
				m_RemovePendingDelays = value;
				NotifyPropertyChanged("RemovePendingDelays");
			}
		}

		/// <summary>
		/// A flag change resets the value to false; assigning the same flag value leaves both
		/// fields untouched.
		/// </summary>
		public bool IsValidRemovePendingDelays
		{
			get
			{
				return m_IsValidRemovePendingDelays;
			}
			set
			{
				if (value != m_IsValidRemovePendingDelays)
				{
					m_RemovePendingDelays = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidRemovePendingDelays = value;
				}
			}
		}
		/// <summary>
		/// Read from the attribute as a signed 32-bit integer with collapsed whitespace, default
		/// "0"; the setter accepts any int without a range check.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("DefaultNrShocksToEnterState", "", "IsValidDefaultNrShocksToEnterState", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_I4, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
		public int DefaultNrShocksToEnterState
		{
			get
			{
				if (!m_IsValidDefaultNrShocksToEnterState)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property DefaultNrShocksToEnterState is not valid. Set DefaultNrShocksToEnterStateValid = true");
				return m_DefaultNrShocksToEnterState;
			}
			set
			{
				m_IsValidDefaultNrShocksToEnterState = true;
				m_DefaultNrShocksToEnterState = value;
				NotifyPropertyChanged("DefaultNrShocksToEnterState");
			}
		}

		/// <summary>
		/// A flag change resets the count to 0; for example, after setting 3 and clearing the flag,
		/// the getter throws, and after raising the flag again it reads 0.
		/// </summary>
		public bool IsValidDefaultNrShocksToEnterState
		{
			get
			{
				return m_IsValidDefaultNrShocksToEnterState;
			}
			set
			{
				if (value != m_IsValidDefaultNrShocksToEnterState)
				{
					m_DefaultNrShocksToEnterState = global::LiquidTechnologies.Runtime.Conversions.i4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidDefaultNrShocksToEnterState = value;
				}
			}
		}
		/// <summary>
		/// Same signed 32-bit conversion and default of 0 as DefaultNrShocksToEnterState, behind
		/// its own flag.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("DefaultShockThreshold_Joule", "", "IsValidDefaultShockThreshold_Joule", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_I4, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
		public int DefaultShockThreshold_Joule
		{
			get
			{
				if (!m_IsValidDefaultShockThreshold_Joule)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property DefaultShockThreshold_Joule is not valid. Set DefaultShockThreshold_JouleValid = true");
				return m_DefaultShockThreshold_Joule;
			}
			set
			{
				m_IsValidDefaultShockThreshold_Joule = true;
				m_DefaultShockThreshold_Joule = value;
				NotifyPropertyChanged("DefaultShockThreshold_Joule");
			}
		}

		/// <summary>
		/// A flag change resets the threshold to 0 and sends no change notification.
		/// </summary>
		public bool IsValidDefaultShockThreshold_Joule
		{
			get
			{
				return m_IsValidDefaultShockThreshold_Joule;
			}
			set
			{
				if (value != m_IsValidDefaultShockThreshold_Joule)
				{
					m_DefaultShockThreshold_Joule = global::LiquidTechnologies.Runtime.Conversions.i4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidDefaultShockThreshold_Joule = value;
				}
			}
		}
		/// <summary>
		/// A non-null value is renamed to DisplayName through SetElementName before it is stored.
		/// The object itself is kept, not a copy, so the caller still shares it. Null removes the
		/// element, and a notification follows in both cases.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("DisplayName", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(TranslatableStringType))]
		public TranslatableStringType DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				if (value == null)
					m_DisplayName = null;
				else
				{
					SetElementName(value, "DisplayName");
					m_DisplayName = value;
				};
				NotifyPropertyChanged("DisplayName");
			}
		}

		/// <summary>
		/// Same pattern as DisplayName: a non-null value is renamed to Description and stored by
		/// reference, and null clears it.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Description", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				if (value == null)
					m_Description = null;
				else
				{
					SetElementName(value, "Description");
					m_Description = value;
				};
				NotifyPropertyChanged("Description");
			}
		}

		/// <summary>
		/// An assigned group is renamed to EntryResponse. Because SetElementName runs on the object
		/// itself, assigning one instance to both EntryResponse and ExitResponse leaves it with
		/// whichever name was set last.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("EntryResponse", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(ResponseGroupType))]
		public ResponseGroupType EntryResponse
		{
			get
			{
				return m_EntryResponse;
			}
			set
			{
				if (value == null)
					m_EntryResponse = null;
				else
				{
					SetElementName(value, "EntryResponse");
					m_EntryResponse = value;
				};
				NotifyPropertyChanged("EntryResponse");
			}
		}

		/// <summary>
		/// A non-null group is renamed to ExitResponse and kept by reference; null removes it.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("ExitResponse", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(ResponseGroupType))]
		public ResponseGroupType ExitResponse
		{
			get
			{
				return m_ExitResponse;
			}
			set
			{
				if (value == null)
					m_ExitResponse = null;
				else
				{
					SetElementName(value, "ExitResponse");
					m_ExitResponse = value;
				};
				NotifyPropertyChanged("ExitResponse");
			}
		}

		/// <summary>
		/// A non-null value is renamed to Conditions and stored as given; null removes the element.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Conditions", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(ConditionsType))]
		public ConditionsType Conditions
		{
			get
			{
				return m_Conditions;
			}
			set
			{
				if (value == null)
					m_Conditions = null;
				else
				{
					SetElementName(value, "Conditions");
					m_Conditions = value;
				};
				NotifyPropertyChanged("Conditions");
			}
		}
		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The object itself serves as the runtime base it reports.
		/// </summary>
		public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
		/// <summary>
		/// No IsValid flag and no check: the getter always returns the stored point, and every
		/// assignment notifies.
		/// </summary>
		public global::System.Windows.Point Location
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
	};//End Of Class ExecutionElementType
} //End of namespace Zalrevel.ScenarioFileLib

namespace Zalrevel.ScenarioFileLib
{
	//== CONDITION TYPES ==================================================
	[global::LiquidTechnologies.Runtime.XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, "ExpressionConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
	public class ExpressionConditionType : Zalrevel.ScenarioFile.XmlCommonBase, ISimpleConditionType, global::LiquidTechnologies.Runtime.XmlObjectInterface, global::System.ICloneable, IConditionType
	{
		/// <summary>
		/// Transition, NextExecutionElementStorageId, MustBeTrueFor_Seconds, Timeout_Seconds,
		/// TypeOfTimeout and TimerId each have a paired validity flag, and their getters throw
		/// while that flag is false.
		/// </summary>
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		/// <summary>
		/// IdToTest, TrueWhen and Expression have no flag, so their getters never throw.
		/// </summary>
		protected string m_IdToTest;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected uint m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		/// <summary>
		/// TimerId is the only attribute in this class whose flag Init leaves false.
		/// </summary>
		protected bool m_IsValidTimerId;
		protected string m_TimerId;
		protected string m_Expression;

		public ExpressionConditionType()
		{
			_elementName = "ExpressionConditionType";
			Init();
		}
		public ExpressionConditionType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Every flagged attribute starts valid at NONE or 0 except TimerId, whose flag starts
		/// false, so reading TimerId on a fresh object throws until a value is assigned or the flag
		/// is raised. TrueWhen starts at WHEN_TRUE, and the three strings start as empty text.
		/// </summary>
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_Transition = Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true;
			m_NextExecutionElementStorageId = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNextExecutionElementStorageId = true;
			m_Description = null;
			m_Response = null;
			m_IdToTest = "";
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			m_MustBeTrueFor_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidMustBeTrueFor_Seconds = true;
			m_Timeout_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidTimeout_Seconds = true;
			m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			m_IsValidTypeOfTimeout = true;
			m_TimerId = "";
			m_IsValidTimerId = false;
			m_Expression = "";
		}

		/// <summary>
		/// Copies every value and flag. Strings are copied by reference, and since .NET strings are
		/// immutable, a later edit on either object replaces the string rather than changing it.
		/// The two child elements are deep-cloned, or left null.
		/// </summary>
		public override object Clone()
		{
			ExpressionConditionType loC_Otr = new ExpressionConditionType(_elementName);
			loC_Otr.m_Transition = m_Transition;
			loC_Otr.m_IsValidTransition = m_IsValidTransition;
			loC_Otr.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
			loC_Otr.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
			loC_Otr.m_Description = null; if (m_Description != null) loC_Otr.m_Description = (TranslatableStringType)m_Description.Clone();
			loC_Otr.m_Response = null; if (m_Response != null) loC_Otr.m_Response = (ResponseGroupType)m_Response.Clone();
			loC_Otr.m_IdToTest = m_IdToTest;
			loC_Otr.m_TrueWhen = m_TrueWhen;
			loC_Otr.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
			loC_Otr.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
			loC_Otr.m_Timeout_Seconds = m_Timeout_Seconds;
			loC_Otr.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
			loC_Otr.m_TypeOfTimeout = m_TypeOfTimeout;
			loC_Otr.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
			loC_Otr.m_TimerId = m_TimerId;
			loC_Otr.m_IsValidTimerId = m_IsValidTimerId;
			loC_Otr.m_Expression = m_Expression;
			return loC_Otr;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Attribute text converts through TransitionEnumFromString and TransitionEnumToString on
		/// Enumerations, with NONE as the default text.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoEnumAttribute("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition
		{
			get
			{
				if (!m_IsValidTransition)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
				return m_Transition;
			}
			set
			{
				m_Transition = value;
				m_IsValidTransition = true;
				NotifyPropertyChanged("Transition");
			}
		}

		/// <summary>
		/// Any change of the flag puts Transition back to NONE; assigning the current flag value
		/// does nothing.
		/// </summary>
		public bool IsValidTransition
		{
			get
			{
				return m_IsValidTransition;
			}
			set
			{
				if (value != m_IsValidTransition)
				{
					m_Transition = Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		}
		/// <summary>
		/// Unsigned 32-bit value, the same type as ExecutionElementType.StorageId, read from text
		/// as U4 with a default of "0".
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_U4, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
		public uint NextExecutionElementStorageId
		{
			get
			{
				if (!m_IsValidNextExecutionElementStorageId)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
				return m_NextExecutionElementStorageId;
			}
			set
			{
				m_IsValidNextExecutionElementStorageId = true;
				m_NextExecutionElementStorageId = value;
				NotifyPropertyChanged("NextExecutionElementStorageId");
			}
		}

		/// <summary>
		/// A flag change resets the value to 0, so clearing and then restoring the flag discards a
		/// value set earlier.
		/// </summary>
		public bool IsValidNextExecutionElementStorageId
		{
			get
			{
				return m_IsValidNextExecutionElementStorageId;
			}
			set
			{
				if (value != m_IsValidNextExecutionElementStorageId)
				{
					m_NextExecutionElementStorageId = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}
		/// <summary>
		/// A non-null value is renamed to Description through SetElementName and stored by
		/// reference; null removes it.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Description", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				if (value == null)
					m_Description = null;
				else
				{
					SetElementName(value, "Description");
					m_Description = value;
				};
				NotifyPropertyChanged("Description");
			}
		}

		/// <summary>
		/// A non-null value is renamed to Response and kept as the same instance the caller passed;
		/// null removes the element.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Response", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, typeof(ResponseGroupType))]
		public ResponseGroupType Response
		{
			get
			{
				return m_Response;
			}
			set
			{
				if (value == null)
					m_Response = null;
				else
				{
					SetElementName(value, "Response");
					m_Response = value;
				};
				NotifyPropertyChanged("Response");
			}
		}
		/// <summary>
		/// The value goes through the Preserve whitespace rule declared in the attribute before it
		/// is stored; there is no flag to raise.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("IdToTest", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_STRING, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
		public string IdToTest
		{
			get
			{
				return m_IdToTest;
			}
			set
			{
				value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IdToTest = value;
				NotifyPropertyChanged("IdToTest");
			}
		}
		/// <summary>
		/// Unlike Transition and TypeOfTimeout, its attribute names no IsValid property and no
		/// default text, and the getter always returns the stored value.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoEnumAttribute("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public Enumerations.TrueWhenEnum TrueWhen
		{
			get
			{
				return m_TrueWhen;
			}
			set
			{
				m_TrueWhen = value;
				NotifyPropertyChanged("TrueWhen");
			}
		}
		/// <summary>
		/// Unsigned 32-bit seconds value with default "0"; writing raises the flag, and reading
		/// with the flag down throws.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_U4, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
		public uint MustBeTrueFor_Seconds
		{
			get
			{
				if (!m_IsValidMustBeTrueFor_Seconds)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
				return m_MustBeTrueFor_Seconds;
			}
			set
			{
				m_IsValidMustBeTrueFor_Seconds = true;
				m_MustBeTrueFor_Seconds = value;
				NotifyPropertyChanged("MustBeTrueFor_Seconds");
			}
		}

		/// <summary>
		/// A flag change resets the value to 0 and raises no notification.
		/// </summary>
		public bool IsValidMustBeTrueFor_Seconds
		{
			get
			{
				return m_IsValidMustBeTrueFor_Seconds;
			}
			set
			{
				if (value != m_IsValidMustBeTrueFor_Seconds)
				{
					m_MustBeTrueFor_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		}
		/// <summary>
		/// Same U4 conversion, default of 0 and flag rule as MustBeTrueFor_Seconds, kept in its own
		/// field.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Timeout_Seconds", "", "IsValidTimeout_Seconds", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_U4, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
		public uint Timeout_Seconds
		{
			get
			{
				if (!m_IsValidTimeout_Seconds)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
				return m_Timeout_Seconds;
			}
			set
			{
				m_IsValidTimeout_Seconds = true;
				m_Timeout_Seconds = value;
				NotifyPropertyChanged("Timeout_Seconds");
			}
		}

		/// <summary>
		/// A flag change resets the value to 0; assigning the current flag value leaves the stored
		/// seconds as they are.
		/// </summary>
		public bool IsValidTimeout_Seconds
		{
			get
			{
				return m_IsValidTimeout_Seconds;
			}
			set
			{
				if (value != m_IsValidTimeout_Seconds)
				{
					m_Timeout_Seconds = global::LiquidTechnologies.Runtime.Conversions.ui4FromString("0", global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidTimeout_Seconds = value;
				}
			}
		}
		/// <summary>
		/// Converted through TimeoutEnumFromString and TimeoutEnumToString, with NONE as the
		/// default; the setter stores the value and then raises the flag.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoEnumAttribute("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout
		{
			get
			{
				if (!m_IsValidTypeOfTimeout)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
				return m_TypeOfTimeout;
			}
			set
			{
				m_TypeOfTimeout = value;
				m_IsValidTypeOfTimeout = true;
				NotifyPropertyChanged("TypeOfTimeout");
			}
		}

		/// <summary>
		/// Any flag change puts TypeOfTimeout back to NONE.
		/// </summary>
		public bool IsValidTypeOfTimeout
		{
			get
			{
				return m_IsValidTypeOfTimeout;
			}
			set
			{
				if (value != m_IsValidTypeOfTimeout)
				{
					m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
					m_IsValidTypeOfTimeout = value;
				}
			}
		}
		/// <summary>
		/// On a freshly built object the getter throws because Init leaves the flag false;
		/// assigning any string, even an empty one, makes it readable.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("TimerId", "", "IsValidTimerId", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_STRING, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
		public string TimerId
		{
			get
			{
				if (!m_IsValidTimerId)
					throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
				return m_TimerId;
			}
			set
			{
				value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidTimerId = true;
				m_TimerId = value;
				NotifyPropertyChanged("TimerId");
			}
		}

		/// <summary>
		/// A flag change empties TimerId, so raising the flag on a fresh object makes the getter
		/// return the empty string.
		/// </summary>
		public bool IsValidTimerId
		{
			get
			{
				return m_IsValidTimerId;
			}
			set
			{
				if (value != m_IsValidTimerId)
				{
					m_TimerId = "";
					m_IsValidTimerId = value;
				}
			}
		}
		/// <summary>
		/// Stored as given after the Preserve whitespace rule; nothing in this class parses or
		/// checks the expression text.
		/// </summary>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Expression", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.TEXT_STRING, null, global::LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
		public string Expression
		{
			get
			{
				return m_Expression;
			}
			set
			{
				value = global::LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_Expression = value;
				NotifyPropertyChanged("Expression");
			}
		}
		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The object itself serves as the runtime base it reports.
		/// </summary>
		public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	};//End Of Class ExpressionConditionType
} //End of namespace Zalrevel.ScenarioFileLib

namespace Zalrevel.ScenarioFileLib
{

	//====== OBJECT MODEL DECLARATION =====================================
	[global::LiquidTechnologies.Runtime.XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal, "GUILayoutResponsesType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class GUILayoutResponsesType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		/// <summary>
		/// Collection of the repeated GUILayout children, created in Init and never replaced,
		/// because the property that exposes it has no setter.
		/// </summary>
		protected Zalrevel.ScenarioFile.XmlObjectCollection<GUILayoutType> m_GUILayoutCol;

		public GUILayoutResponsesType()
		{
			_elementName = "GUILayoutResponsesType";
			Init();
		}
		public GUILayoutResponsesType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Creates an empty collection whose item element name, GUILayout, matches the name in the
		/// attribute on GUILayoutCol.
		/// </summary>
		protected override void Init()
		{

			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_GUILayoutCol = new Zalrevel.ScenarioFile.XmlObjectCollection<GUILayoutType>("GUILayout", "", 0, -1, false);
		}

		/// <summary>
		/// The copy's collection is already empty from Init, and it is filled with a clone of each
		/// source item in enumeration order, so the two objects share no GUILayoutType instance; an
		/// empty source gives an empty copy.
		/// </summary>
		public override object Clone()
		{GUILayoutResponsesType loC_Otr = new GUILayoutResponsesType(_elementName);

		foreach (GUILayoutType loC_CurItem in m_GUILayoutCol)
			loC_Otr.m_GUILayoutCol.Add((GUILayoutType)loC_CurItem.Clone());
		return loC_Otr;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Read-only property: callers add or remove layouts through the returned collection
		/// instead of assigning a new one.
		/// </summary>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsColAttribute("GUILayout", "", global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal)]
		public Zalrevel.ScenarioFile.XmlObjectCollection<GUILayoutType> GUILayoutCol
		{
			get
			{
				return m_GUILayoutCol;
			}
		}
		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The object itself serves as the runtime base it reports.
		/// </summary>
		public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	};//End Of Class GUILayoutResponsesType
} //End of namespace Zalrevel.ScenarioFileLib
