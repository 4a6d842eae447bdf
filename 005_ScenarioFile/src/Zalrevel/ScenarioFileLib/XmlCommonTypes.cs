using System;
using System.ComponentModel;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Drug amount element: a test operator and a numeric value, plus two optional attributes,
	/// IsRelativePatientWeight and EqualTolerance. Both optional attributes start valid with the
	/// defaults false and 0.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NotSet,XmlObjectBase.XmlElementType.NotSet,"DrugAmountType","http://www.zalrevel.com/Scenario",true,false, false)]
	public class DrugAmountType: XmlCommonBase
	{
		#region Member Variables
		protected Enumerations.ConditionOperatorEnum m_TestOperator;
		protected double m_DoubleValue;
		protected bool m_IsValidIsRelativePatientWeight;
		protected bool m_IsRelativePatientWeight;
		protected bool m_IsValidEqualTolerance;
		protected double m_EqualTolerance;
		#endregion // Member Variables

		#region Constructors
	
		/// <summary>
		/// Initialise a new instance of the DrugAmountType class with default values.
		/// </summary>
		public DrugAmountType()
		{
			// The default constructor names the root element after the type. The other constructor
			// accepts null when the name is not yet known.
			_elementName = "DrugAmountType";
			Init();
		}

		/// <summary>
		/// Initialise a new instance of the DrugAmountType class where the root
		/// element has the specified element name.
		/// </summary>
		/// <param name="elementName">The root elements name to use, or null if it is not known at this point.</param>
		public DrugAmountType(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		#endregion // Constructors

		#region Init
		/// <summary>
		/// Initialises this instance.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// TestOperator and DoubleValue have no validity flag, so EQUAL and 0.0 are the values
			// an instance holds until they are set.
			m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
			m_DoubleValue = 0.0;
			// Parsed from the same "false" text as the attribute default, as is the reset in
			// IsValidIsRelativePatientWeight. Keep them in step.
			m_IsRelativePatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidIsRelativePatientWeight = true;
			// The default is parsed from the same "0" text as the attribute's default, and the
			// IsValidEqualTolerance setter does the same. Keep these three in step.
			m_EqualTolerance = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidEqualTolerance = true;
		}
		#endregion // Init

		#region Clone
		/// <summary>
		/// Clone this instance, performing a deep copy.
		/// </summary>
		public override object Clone()
		{
			DrugAmountType newInst = new DrugAmountType(_elementName);
			newInst.m_TestOperator = m_TestOperator;
			newInst.m_DoubleValue = m_DoubleValue;
			newInst.m_IsRelativePatientWeight = m_IsRelativePatientWeight;
			newInst.m_IsValidIsRelativePatientWeight = m_IsValidIsRelativePatientWeight;
			newInst.m_EqualTolerance = m_EqualTolerance;
			newInst.m_IsValidEqualTolerance = m_IsValidEqualTolerance;
			return(newInst);
		}
		#endregion // Clone

		#region TargetNamespace

		/// <summary>
		/// Gets the target namespace.
		/// </summary>
		/// <value>The target namespace.</value>
		protected override string TargetNamespace
		{
			get
			{
				// The same namespace literal appears in XmlObjectInfo, TargetNamespace and
				// Namespace. All three must match.
				return "http://www.zalrevel.com/Scenario";
			}
		}
		#endregion // TargetNamespace

		#region Properties

		/// <summary>
		/// Gets or sets the TestOperator property value.
		/// </summary>
		[AttributeInfoEnum("TestOperator", "", typeof(Zalrevel.ScenarioFileLib.Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)] /* XmlObjectBase.XmlMemberType.AttributeEnum esMemberClassMap.cs#E03 */
		public Enumerations.ConditionOperatorEnum TestOperator
		{
			get
			{
				return m_TestOperator;
			}
			set
			{
				m_TestOperator = value;
				// The notification comes after the assignment, so handlers see the new value.
				NotifyPropertyChanged("TestOperator");
			}
		} // TestOperator
		
		/// <summary>
		/// Gets or sets the DoubleValue property value.
		/// </summary>
		[AttributeInfoPrimitive("DoubleValue", "", Conversions.ConversionType.R8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeR8 esMemberClassMap.cs#E03 */
		public double DoubleValue
		{
			get
			{
				return m_DoubleValue;
			}
			set
			{
				m_DoubleValue = value;
				NotifyPropertyChanged("DoubleValue");
			}
		} // DoubleValue
		
		/// <summary>
		/// Gets or sets the IsRelativePatientWeight property value.
		/// If the IsRelativePatientWeight property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidIsRelativePatientWeight.
		/// </summary>
		[AttributeInfoPrimitive("IsRelativePatientWeight", "", "IsValidIsRelativePatientWeight", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, @"false")] /* XmlObjectBase.XmlMemberType.AttributeBool esMemberClassMap.cs#E03 */
		public bool IsRelativePatientWeight
		{
			get
			{
				// Throws instead of returning the stored false, so an unset value is never
				// mistaken for an explicit false.
				if(m_IsValidIsRelativePatientWeight == false)
					throw(new LtInvalidStateException("The Property IsRelativePatientWeight is not valid. Set IsRelativePatientWeightValid = true"));
				return m_IsRelativePatientWeight;
			}
			set
			{
				// Assigning a value always marks it valid, so callers never need to touch
				// IsValidIsRelativePatientWeight first. The notification is raised after both
				// fields are written, so handlers can read the getter without it throwing.
				m_IsValidIsRelativePatientWeight = true;
				m_IsRelativePatientWeight = value;
				NotifyPropertyChanged("IsRelativePatientWeight");
			}
		} // IsRelativePatientWeight
	
		/// <summary>
		/// Gets or sets the whether the IsRelativePatientWeight property is valid.
		/// </summary>
		public bool IsValidIsRelativePatientWeight
		{
			get
			{
				return m_IsValidIsRelativePatientWeight;
			}
			set
			{
				// Only a real change of validity resets the stored value to false. So after
				// invalidating and revalidating, IsRelativePatientWeight reads false whatever was
				// set before. Setting the flag to its current value changes nothing, and no
				// notification is raised.
				if(value != m_IsValidIsRelativePatientWeight)
				{
					m_IsRelativePatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidIsRelativePatientWeight = value;
				}
			}
		} // IsValidIsRelativePatientWeight

		/// <summary>
		/// Gets or sets the EqualTolerance property value.
		/// If the EqualTolerance property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidEqualTolerance.
		/// </summary>
		[AttributeInfoPrimitive("EqualTolerance", "", "IsValidEqualTolerance", Conversions.ConversionType.R8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, @"0")] /* XmlObjectBase.XmlMemberType.AttributeR8 esMemberClassMap.cs#E03 */
		public double EqualTolerance
		{
			get
			{
				if(m_IsValidEqualTolerance == false)
					throw(new LtInvalidStateException("The Property EqualTolerance is not valid. Set EqualToleranceValid = true"));
				return m_EqualTolerance;
			}
			set
			{
				m_IsValidEqualTolerance = true;
				m_EqualTolerance = value;
				NotifyPropertyChanged("EqualTolerance");
			}
		} // EqualTolerance
	
		/// <summary>
		/// Gets or sets the whether the EqualTolerance property is valid.
		/// </summary>
		public bool IsValidEqualTolerance
		{
			get
			{
				return m_IsValidEqualTolerance;
			}
			set
			{
				// Any real change of validity resets the tolerance to 0. An EqualTolerance of 0.5
				// that is invalidated and then revalidated reads back 0, while setting the flag to
				// its current value keeps 0.5.
				if(value != m_IsValidEqualTolerance)
				{
					m_EqualTolerance = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidEqualTolerance = value;
				}
			}
		} // IsValidEqualTolerance

		#endregion // Properties

		#region XmlObjectBase Members
		/// <summary>
		/// This is the XmlObjectBase interface method and has the same affect as 
		/// calling XmlNamespace.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return("http://www.zalrevel.com/Scenario");
			}
		}
		/// <summary>
		/// Get an XmlObjectBase for this instance. 
		/// </summary>
		/// <returns>XmlObjectBase instance for this XmlObject</returns>
		public override XmlObjectBase GetBase()
		{
			// Returning this compiles only because this class is itself an XmlObjectBase through
			// XmlCommonBase.
			return(this);
		}
		#endregion // XmlObejctBase Members
	}

	/// <summary>
	/// Drug concentration element: a numeric value with dividend and divisor unit strings. None of
	/// these has a validity flag, so they are always present; the units start as "".
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NotSet,XmlObjectBase.XmlElementType.NotSet,"DrugConcentrationType","http://www.zalrevel.com/Scenario",true,false, false)]
	public class DrugConcentrationType: XmlCommonBase
	{
		#region Member Variables
		protected double m_ConcentrationValue;
		protected string m_DividendUnit;
		protected string m_DivisorUnit;
		#endregion // Member Variables

		#region Constructors
	
		/// <summary>
		/// Initialise a new instance of the DrugConcentrationType class with default values.
		/// </summary>
		public DrugConcentrationType()
		{
			_elementName = "DrugConcentrationType";
			Init();
		}

		/// <summary>
		/// Initialise a new instance of the DrugConcentrationType class where the root
		/// element has the specified element name.
		/// </summary>
		/// <param name="elementName">The root elements name to use, or null if it is not known at this point.</param>
		public DrugConcentrationType(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		#endregion // Constructors

		#region Init
		/// <summary>
		/// Initialises this instance.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_ConcentrationValue = 0.0;
			m_DividendUnit = "";
			m_DivisorUnit = "";
		}
		#endregion // Init

		#region Clone
		/// <summary>
		/// Clone this instance, performing a deep copy.
		/// </summary>
		public override object Clone()
		{
			DrugConcentrationType newInst = new DrugConcentrationType(_elementName);
			newInst.m_ConcentrationValue = m_ConcentrationValue;
			newInst.m_DividendUnit = m_DividendUnit;
			newInst.m_DivisorUnit = m_DivisorUnit;
			return(newInst);
		}
		#endregion // Clone

		#region TargetNamespace

		/// <summary>
		/// Gets the target namespace.
		/// </summary>
		/// <value>The target namespace.</value>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		#endregion // TargetNamespace

		#region Properties

		/// <summary>
		/// Gets or sets the ConcentrationValue property value.
		/// </summary>
		[AttributeInfoPrimitive("ConcentrationValue", "", Conversions.ConversionType.R8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeR8 esMemberClassMap.cs#E03 */
		public double ConcentrationValue
		{
			get
			{
				return m_ConcentrationValue;
			}
			set
			{
				m_ConcentrationValue = value;
				NotifyPropertyChanged("ConcentrationValue");
			}
		} // ConcentrationValue
		
		/// <summary>
		/// Gets or sets the DividendUnit property value.
		/// </summary>
		[AttributeInfoPrimitive("DividendUnit", "", Conversions.ConversionType.StringUtf8, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeString esMemberClassMap.cs#E03 */
		public string DividendUnit
		{
			get
			{
				return m_DividendUnit;
			}
			set
			{
				// Passed through WhitespaceUtils.Preserve to match the Preserve rule declared on
				// the attribute. The same applies to every string setter here.
				value = WhitespaceUtils.Preserve(value);
				m_DividendUnit = value;
				NotifyPropertyChanged("DividendUnit");
			}
		} // DividendUnit
		
		/// <summary>
		/// Gets or sets the DivisorUnit property value.
		/// </summary>
		[AttributeInfoPrimitive("DivisorUnit", "", Conversions.ConversionType.StringUtf8, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeString esMemberClassMap.cs#E03 */
		public string DivisorUnit
		{
			get
			{
				return m_DivisorUnit;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_DivisorUnit = value;
				NotifyPropertyChanged("DivisorUnit");
			}
		} // DivisorUnit

		#endregion // Properties

		#region XmlObjectBase Members
		/// <summary>
		/// This is the XmlObjectBase interface method and has the same affect as 
		/// calling XmlNamespace.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return("http://www.zalrevel.com/Scenario");
			}
		}
		/// <summary>
		/// Get an XmlObjectBase for this instance. 
		/// </summary>
		/// <returns>XmlObjectBase instance for this XmlObject</returns>
		public override XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion // XmlObejctBase Members
	}

	/// <summary>
	/// Drug condition element. Transition, NextExecutionElementStorageId, MustBeTrueFor_Seconds,
	/// Timeout_Seconds and TypeOfTimeout are optional but start valid with defaults; TimerId and
	/// RouteEnumId start invalid. Description and Response are optional children that may be null.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NotSet,XmlObjectBase.XmlElementType.NotSet,"DrugConditionType","http://www.zalrevel.com/Scenario",true,true, false)]
	public class DrugConditionType: XmlCommonBase, Zalrevel.ScenarioFileLib.IDrugConditionType, Zalrevel.ScenarioFileLib.IConditionType, Zalrevel.ScenarioFileLib.ISimpleConditionType
	{
		#region Member Variables
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		protected string m_IdToTest;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected uint m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		protected bool m_IsValidTimerId;
		protected string m_TimerId;
		protected bool m_IsValidRouteEnumId;
		protected string m_RouteEnumId;
		#endregion // Member Variables

		#region Constructors
	
		/// <summary>
		/// Initialise a new instance of the DrugConditionType class with default values.
		/// </summary>
		public DrugConditionType()
		{
			_elementName = "DrugConditionType";
			Init();
		}

		/// <summary>
		/// Initialise a new instance of the DrugConditionType class where the root
		/// element has the specified element name.
		/// </summary>
		/// <param name="elementName">The root elements name to use, or null if it is not known at this point.</param>
		public DrugConditionType(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		#endregion // Constructors

		#region Init
		/// <summary>
		/// Initialises this instance.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Transition = Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true;
			// Init and the IsValid setters parse the same "0" as the attribute defaults, so both
			// start from identical values.
			m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNextExecutionElementStorageId = true;
			m_Description = null;
			m_Response = null;
			m_IdToTest = "";
			// TrueWhen has no validity flag and no attribute default, so WHEN_TRUE is the value
			// held until it is set.
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidMustBeTrueFor_Seconds = true;
			m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidTimeout_Seconds = true;
			m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			m_IsValidTypeOfTimeout = true;
			m_TimerId = "";
			// TimerId and RouteEnumId are the only members that start invalid, because their
			// attributes declare no default text. Reading either on a fresh instance throws until
			// a value is assigned.
			m_IsValidTimerId = false;
			m_RouteEnumId = "";
			m_IsValidRouteEnumId = false;
		}
		#endregion // Init

		#region Clone
		/// <summary>
		/// Clone this instance, performing a deep copy.
		/// </summary>
		public override object Clone()
		{
			// The constructor runs Init, and then every field is overwritten. The copy therefore
			// keeps each validity flag exactly, including invalid ones. Fields are written
			// directly, so the copy raises no property-change notifications.
			DrugConditionType newInst = new DrugConditionType(_elementName);
			newInst.m_Transition = m_Transition;
			newInst.m_IsValidTransition = m_IsValidTransition;
			newInst.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
			newInst.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
			// Child objects are cloned so the copy can be changed without affecting this instance,
			// and a null child stays null. Strings are copied by reference, which is sound because
			// .NET strings are immutable.
			newInst.m_Description = null;
			if(m_Description != null)
				newInst.m_Description = (Zalrevel.ScenarioFileLib.TranslatableStringType)m_Description.Clone();
			newInst.m_Response = null;
			if(m_Response != null)
				newInst.m_Response = (Zalrevel.ScenarioFileLib.ResponseGroupType)m_Response.Clone();
			newInst.m_IdToTest = m_IdToTest;
			newInst.m_TrueWhen = m_TrueWhen;
			newInst.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
			newInst.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
			newInst.m_Timeout_Seconds = m_Timeout_Seconds;
			newInst.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
			newInst.m_TypeOfTimeout = m_TypeOfTimeout;
			newInst.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
			newInst.m_TimerId = m_TimerId;
			newInst.m_IsValidTimerId = m_IsValidTimerId;
			newInst.m_RouteEnumId = m_RouteEnumId;
			newInst.m_IsValidRouteEnumId = m_IsValidRouteEnumId;
			return(newInst);
		}
		#endregion // Clone

		#region TargetNamespace

		/// <summary>
		/// Gets the target namespace.
		/// </summary>
		/// <value>The target namespace.</value>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		#endregion // TargetNamespace

		#region Properties

		/// <summary>
		/// Gets or sets the Transition property value.
		/// If the Transition property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidTransition.
		/// </summary>
		[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")] /* XmlObjectBase.XmlMemberType.AttributeEnum esMemberClassMap.cs#E03 */
		public Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum Transition
		{
			get
			{
				// Throws instead of returning NONE, so an invalid Transition cannot be confused
				// with one set to NONE.
				if(m_IsValidTransition == false)
					throw(new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true"));
				return m_Transition;
			}
			set
			{
				m_Transition = value;
				m_IsValidTransition = true;
				NotifyPropertyChanged("Transition");
			}
		} // Transition
	
		/// <summary>
		/// Gets or sets the whether the Transition property is valid.
		/// </summary>
		public bool IsValidTransition
		{
			get
			{
				return m_IsValidTransition;
			}
			set
			{
				// A real change of validity resets Transition to NONE, the default named in the
				// attribute above. No notification is raised.
				if(value != m_IsValidTransition)
				{
					m_Transition = Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		} // IsValidTransition

		/// <summary>
		/// Gets or sets the NextExecutionElementStorageId property value.
		/// If the NextExecutionElementStorageId property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidNextExecutionElementStorageId.
		/// </summary>
		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, @"0")] /* XmlObjectBase.XmlMemberType.AttributeUI4 esMemberClassMap.cs#E03 */
		public uint NextExecutionElementStorageId
		{
			get
			{
				if(m_IsValidNextExecutionElementStorageId == false)
					throw(new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true"));
				return m_NextExecutionElementStorageId;
			}
			set
			{
				m_IsValidNextExecutionElementStorageId = true;
				m_NextExecutionElementStorageId = value;
				NotifyPropertyChanged("NextExecutionElementStorageId");
			}
		} // NextExecutionElementStorageId
	
		/// <summary>
		/// Gets or sets the whether the NextExecutionElementStorageId property is valid.
		/// </summary>
		public bool IsValidNextExecutionElementStorageId
		{
			get
			{
				return m_IsValidNextExecutionElementStorageId;
			}
			set
			{
				// A real change of validity resets the id to 0. Setting the same flag value keeps
				// whatever id was stored.
				if(value != m_IsValidNextExecutionElementStorageId)
				{
					m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		} // IsValidNextExecutionElementStorageId

		/// <summary>
		/// Gets or sets the Description property value.
		/// </summary>
		[ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.NotSet, typeof(Zalrevel.ScenarioFileLib.TranslatableStringType))] /* XmlObjectBase.XmlMemberType.ElementArrayOrObject esMemberClassMap.cs#E03 */
		public Zalrevel.ScenarioFileLib.TranslatableStringType Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				// Null clears the child, and the change is still notified.
				if(value == null)
					m_Description = null;
				else
				{
					// The caller's object itself is stored, not a copy, and SetElementName is
					// applied to that same object. The caller and this instance then share it.
					SetElementName(value, "Description");
					m_Description = value;
				}
				NotifyPropertyChanged("Description");
			}
		} // Description
		
		/// <summary>
		/// Gets or sets the Response property value.
		/// </summary>
		[ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.NotSet, typeof(Zalrevel.ScenarioFileLib.ResponseGroupType))] /* XmlObjectBase.XmlMemberType.ElementArrayOrObject esMemberClassMap.cs#E03 */
		public Zalrevel.ScenarioFileLib.ResponseGroupType Response
		{
			get
			{
				return m_Response;
			}
			set
			{
				if(value == null)
					m_Response = null;
				else
				{
					// As with Description, the caller's object is stored and shared rather than
					// copied.
					SetElementName(value, "Response");
					m_Response = value;
				}
				NotifyPropertyChanged("Response");
			}
		} // Response
		
		/// <summary>
		/// Gets or sets the IdToTest property value.
		/// </summary>
		[AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.StringUtf8, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeString esMemberClassMap.cs#E03 */
		public string IdToTest
		{
			get
			{
				return m_IdToTest;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IdToTest = value;
				NotifyPropertyChanged("IdToTest");
			}
		} // IdToTest
		
		/// <summary>
		/// Gets or sets the TrueWhen property value.
		/// </summary>
		[AttributeInfoEnum("TrueWhen", "", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)] /* XmlObjectBase.XmlMemberType.AttributeEnum esMemberClassMap.cs#E03 */
		public Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum TrueWhen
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
		} // TrueWhen
		
		/// <summary>
		/// Gets or sets the MustBeTrueFor_Seconds property value.
		/// If the MustBeTrueFor_Seconds property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidMustBeTrueFor_Seconds.
		/// </summary>
		[AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, @"0")] /* XmlObjectBase.XmlMemberType.AttributeUI4 esMemberClassMap.cs#E03 */
		public uint MustBeTrueFor_Seconds
		{
			get
			{
				if(m_IsValidMustBeTrueFor_Seconds == false)
					throw(new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true"));
				return m_MustBeTrueFor_Seconds;
			}
			set
			{
				m_IsValidMustBeTrueFor_Seconds = true;
				m_MustBeTrueFor_Seconds = value;
				NotifyPropertyChanged("MustBeTrueFor_Seconds");
			}
		} // MustBeTrueFor_Seconds
	
		/// <summary>
		/// Gets or sets the whether the MustBeTrueFor_Seconds property is valid.
		/// </summary>
		public bool IsValidMustBeTrueFor_Seconds
		{
			get
			{
				return m_IsValidMustBeTrueFor_Seconds;
			}
			set
			{
				// A real change of validity resets the duration to 0. Setting the same flag value
				// keeps the stored seconds.
				if(value != m_IsValidMustBeTrueFor_Seconds)
				{
					m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		} // IsValidMustBeTrueFor_Seconds

		/// <summary>
		/// Gets or sets the Timeout_Seconds property value.
		/// If the Timeout_Seconds property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidTimeout_Seconds.
		/// </summary>
		[AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, @"0")] /* XmlObjectBase.XmlMemberType.AttributeUI4 esMemberClassMap.cs#E03 */
		public uint Timeout_Seconds
		{
			get
			{
				if(m_IsValidTimeout_Seconds == false)
					throw(new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true"));
				return m_Timeout_Seconds;
			}
			set
			{
				m_IsValidTimeout_Seconds = true;
				m_Timeout_Seconds = value;
				NotifyPropertyChanged("Timeout_Seconds");
			}
		} // Timeout_Seconds
	
		/// <summary>
		/// Gets or sets the whether the Timeout_Seconds property is valid.
		/// </summary>
		public bool IsValidTimeout_Seconds
		{
			get
			{
				return m_IsValidTimeout_Seconds;
			}
			set
			{
				// A real change of validity resets the timeout to 0. Setting the same flag value
				// keeps the stored seconds.
				if(value != m_IsValidTimeout_Seconds)
				{
					m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidTimeout_Seconds = value;
				}
			}
		} // IsValidTimeout_Seconds

		/// <summary>
		/// Gets or sets the TypeOfTimeout property value.
		/// If the TypeOfTimeout property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidTypeOfTimeout.
		/// </summary>
		[AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")] /* XmlObjectBase.XmlMemberType.AttributeEnum esMemberClassMap.cs#E03 */
		public Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum TypeOfTimeout
		{
			get
			{
				if(m_IsValidTypeOfTimeout == false)
					throw(new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true"));
				return m_TypeOfTimeout;
			}
			set
			{
				m_TypeOfTimeout = value;
				m_IsValidTypeOfTimeout = true;
				NotifyPropertyChanged("TypeOfTimeout");
			}
		} // TypeOfTimeout
	
		/// <summary>
		/// Gets or sets the whether the TypeOfTimeout property is valid.
		/// </summary>
		public bool IsValidTypeOfTimeout
		{
			get
			{
				return m_IsValidTypeOfTimeout;
			}
			set
			{
				// A real change of validity resets TypeOfTimeout to NONE, matching the attribute's
				// default. No notification is raised.
				if(value != m_IsValidTypeOfTimeout)
				{
					m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
					m_IsValidTypeOfTimeout = value;
				}
			}
		} // IsValidTypeOfTimeout

		/// <summary>
		/// Gets or sets the TimerId property value.
		/// If the TimerId property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidTimerId.
		/// </summary>
		[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.StringUtf8, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeString esMemberClassMap.cs#E03 */
		public string TimerId
		{
			get
			{
				if(m_IsValidTimerId == false)
					throw(new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true"));
				return m_TimerId;
			}
			set
			{
				// Whitespace handling is applied before the value is stored and marked valid.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidTimerId = true;
				m_TimerId = value;
				NotifyPropertyChanged("TimerId");
			}
		} // TimerId
	
		/// <summary>
		/// Gets or sets the whether the TimerId property is valid.
		/// </summary>
		public bool IsValidTimerId
		{
			get
			{
				return m_IsValidTimerId;
			}
			set
			{
				// Only a real change of validity does anything, and it clears the id to ""
				// whichever way the flag moves. For example, set TimerId = "T1", then
				// IsValidTimerId = false (the getter now throws), then IsValidTimerId = true:
				// TimerId reads "", not "T1". Setting the flag to its current value keeps the id.
				// No change notification is raised here.
				if(value != m_IsValidTimerId)
				{
					m_TimerId = "";
					m_IsValidTimerId = value;
				}
			}
		} // IsValidTimerId

		/// <summary>
		/// Gets or sets the RouteEnumId property value.
		/// If the RouteEnumId property is not valid an exception
		/// is thrown when getting the property value.
		/// The property validity can be set using IsValidRouteEnumId.
		/// </summary>
		[AttributeInfoPrimitive("RouteEnumId", "", "IsValidRouteEnumId", Conversions.ConversionType.StringUtf8, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] /* XmlObjectBase.XmlMemberType.AttributeString esMemberClassMap.cs#E03 */
		public string RouteEnumId
		{
			get
			{
				if(m_IsValidRouteEnumId == false)
					throw(new LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true"));
				return m_RouteEnumId;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IsValidRouteEnumId = true;
				m_RouteEnumId = value;
				NotifyPropertyChanged("RouteEnumId");
			}
		} // RouteEnumId
	
		/// <summary>
		/// Gets or sets the whether the RouteEnumId property is valid.
		/// </summary>
		public bool IsValidRouteEnumId
		{
			get
			{
				return m_IsValidRouteEnumId;
			}
			set
			{
				// Same rule as IsValidTimerId: a real change of the flag clears the id to "" and
				// raises no notification.
				if(value != m_IsValidRouteEnumId)
				{
					m_RouteEnumId = "";
					m_IsValidRouteEnumId = value;
				}
			}
		} // IsValidRouteEnumId

		#endregion // Properties

		#region XmlObjectBase Members
		/// <summary>
		/// This is the XmlObjectBase interface method and has the same affect as 
		/// calling XmlNamespace.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return("http://www.zalrevel.com/Scenario");
			}
		}
		/// <summary>
		/// Get an XmlObjectBase for this instance. 
		/// </summary>
		/// <returns>XmlObjectBase instance for this XmlObject</returns>
		public override XmlObjectBase GetBase()
		{
			return(this);
		}
		#endregion // XmlObejctBase Members
	}
}
