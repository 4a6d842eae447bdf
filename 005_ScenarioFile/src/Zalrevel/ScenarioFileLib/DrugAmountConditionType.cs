/*
 * Models a scenario condition that tests a drug amount, mirroring the DrugAmountConditionType
 * schema element and exposed through IDrugConditionType. It carries a required id to test, a
 * TrueWhen mode, optional timing and flow settings (transition, next element storage id, seconds
 * that must pass while true, timeout seconds and type, timer id, route id) and four optional child
 * elements: description, response, amount and concentration. Both constructors run Init, which
 * sets every field to its schema default. Clone builds a fresh instance that way and overwrites
 * every field, cloning each child that is not null. Optional values use paired IsValid flags:
 * reads throw while invalid, writes mark valid, and flag changes reset the value to its default.
 */
using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;


namespace Zalrevel.ScenarioFileLib
{
	// DrugAmountConditionType class
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.seqCls, XmlObjectBase.XmlElementType.element, "DrugAmountConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
	public class DrugAmountConditionType: XmlCommonBase, IDrugConditionType
	{
		/// <summary>
		/// Transition and TypeOfTimeout are enums guarded by IsValid flags like the primitives;
		/// both default to NONE and start valid.
		/// </summary>
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		/// <summary>
		/// Required id with no validity flag; Init leaves it empty, and it can always be read.
		/// </summary>
		protected string m_IdToTest;
		/// <summary>
		/// TrueWhen has no IsValid flag, so it is always readable and starts at WHEN_TRUE.
		/// </summary>
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected uint m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		/// <summary>
		/// TimerId and RouteEnumId start invalid, so reading either one before it is assigned
		/// throws. Here RouteEnumId is optional, while in DrugAdminType it is required and always
		/// readable.
		/// </summary>
		protected bool m_IsValidTimerId;
		protected string m_TimerId;
		protected bool m_IsValidRouteEnumId;
		protected string m_RouteEnumId;
		protected DrugAmountType m_Amount;
		protected DrugConcentrationType m_Concentration;
		/// <summary>
		/// Uses the schema type name as the element name; the overload below takes any element
		/// name, which Clone passes on so a copy keeps it.
		/// </summary>
		public DrugAmountConditionType(): base()
		{
			this._elementName = "DrugAmountConditionType";
			Init();
		}
		public DrugAmountConditionType(string elementName): base()
		{
			this._elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// NONE matches the default named in the Transition attribute and the value
			// IsValidTransition resets to.
			this.m_Transition			= Enumerations.TransitionEnum.NONE;  // this has a default value. It isNotRequired and isCumbersome
			this.m_IsValidTransition		= true;
			// Parsing "0" as ui4 gives 0, and because the flag starts true, the three uint
			// settings read 0 until changed.
			this.m_NextExecutionElementStorageId			= Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.preserve); // Either Valid or Missing 
			this.m_IsValidNextExecutionElementStorageId		= true;
			this.m_Description			= null;  // Optional UserMade Type
			this.m_Response			= null;  // Optional UserMade Type
			this.m_IdToTest			= ""; // Required Field 
			this.m_TrueWhen			= Enumerations.TrueWhenEnum.WHEN_TRUE;  // this has a default value.
			this.m_MustBeTrueFor_Seconds			= Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.preserve); // Either Valid or Missing 
			this.m_IsValidMustBeTrueFor_Seconds		= true;
			this.m_Timeout_Seconds			= Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.preserve); // Either Valid or Missing 
			this.m_IsValidTimeout_Seconds		= true;
			this.m_TypeOfTimeout			= Enumerations.TimeoutEnum.NONE;  // this has a default value. It isNotRequired and isCumbersome
			this.m_IsValidTypeOfTimeout		= true;
			this.m_TimerId			= ""; // optional string field.
			this.m_IsValidTimerId		= false;
			this.m_RouteEnumId			= ""; // optional string field.
			this.m_IsValidRouteEnumId		= false;
			this.m_Amount			= null;  // Optional UserMade Type
			this.m_Concentration			= null;  // Optional UserMade Type
		}
		public override object Clone()
		{
			// The constructor runs Init first, so every field the copy below does not overwrite
			// would keep its default.
			DrugAmountConditionType newObj = new DrugAmountConditionType(this._elementName);
			newObj.m_Transition = m_Transition;
			newObj.m_IsValidTransition = m_IsValidTransition;
			newObj.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
			newObj.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
			// Description and Response are cloned rather than shared, so edits to the copy's
			// children do not reach the source; a null child stays null.
			newObj.m_Description = null;
			if (m_Description != null)
				newObj.m_Description = (TranslatableStringType)(m_Description.Clone());
			newObj.m_Response = null;
			if (m_Response != null)
				newObj.m_Response = (ResponseGroupType)(m_Response.Clone());
			// Strings, enums and uints are copied directly; strings cannot change in place, so
			// sharing them between the copy and the source is harmless.
			newObj.m_IdToTest = m_IdToTest;
			newObj.m_TrueWhen = m_TrueWhen;
			newObj.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
			newObj.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
			newObj.m_Timeout_Seconds = m_Timeout_Seconds;
			newObj.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
			newObj.m_TypeOfTimeout = m_TypeOfTimeout;
			newObj.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
			newObj.m_TimerId = m_TimerId;
			newObj.m_IsValidTimerId = m_IsValidTimerId;
			newObj.m_RouteEnumId = m_RouteEnumId;
			newObj.m_IsValidRouteEnumId = m_IsValidRouteEnumId;
			newObj.m_Amount = null;
			// Amount and Concentration follow the same pattern: a deep copy when present, null
			// otherwise.
			if (m_Amount != null)
				newObj.m_Amount = (DrugAmountType)(m_Amount.Clone());
			newObj.m_Concentration = null;
			if (m_Concentration != null)
				newObj.m_Concentration = (DrugConcentrationType)(m_Concentration.Clone());
			return newObj;
		}

		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		// Definition of Primitive Element Transition
		[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition 
		{ 
			get 
			{
				 // While the flag is false, reading throws LtInvalidStateException instead of
				 // returning the stored NONE.
				 if (!this.m_IsValidTransition) throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true"); 
				 return m_Transition; 
			} 
			set 
			{
				 // The value is stored and the flag set before the notification, so a listener
				 // that reads the property sees the new value and does not hit the exception.
				 this.m_Transition = value; 
				this.m_IsValidTransition = true; 

				NotifyPropertyChanged("Transition"); 
			} 
		}	
		
		public bool IsValidTransition 
		{
			 get {return m_IsValidTransition;} 
			 set 
			{
				// A real change of the flag resets the value to NONE. Setting the flag to its
				// current value leaves the value untouched.
				if (value != this.m_IsValidTransition)
				{
					 this.m_Transition = Enumerations.TransitionEnum.NONE; 

					this.m_IsValidTransition = value;
				}
			} 
		}

		// Definition of Primitive Element NextExecutionElementStorageId
		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"0")]
		public uint NextExecutionElementStorageId 
		{ 
			get 
			{
				 // Reads throw while the id is marked missing; 0 is only the stored default, not a
				 // sign that the id is absent.
				 if (!this.m_IsValidNextExecutionElementStorageId) throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true"); 
				 return m_NextExecutionElementStorageId; 
			} 
			set 
			{
				this.m_IsValidNextExecutionElementStorageId = true; 
				 this.m_NextExecutionElementStorageId = value; 
				NotifyPropertyChanged("NextExecutionElementStorageId"); 
			} 
		}	

		public bool IsValidNextExecutionElementStorageId 
		{
			 get {return m_IsValidNextExecutionElementStorageId;} 
			 set 
			{
				if (value != this.m_IsValidNextExecutionElementStorageId)
				{
					 // Toggling resets the value: a stored 42 becomes 0 after the flag goes false
					 // and then true again.
					 this.m_NextExecutionElementStorageId = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidNextExecutionElementStorageId = value;
				}
			} 
		}

		// Definition of UserMade Element Description
		[ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.element, typeof(TranslatableStringType))]
		public TranslatableStringType Description 
		{ 
			get {  return m_Description; } 
			set 
			{
				// Null removes the optional child without renaming anything; either way the change
				// is announced.
				if (value == null) 
				{
					m_Description	= null;
				}
				else
				{
					// The given object is renamed to Description and kept by reference, so the
					// caller's object becomes this child and its element name changes.
					SetElementName(value,"Description");
					m_Description	= value;
				}
				NotifyPropertyChanged("Description"); 
			} 
		}	

		// Definition of UserMade Element Response
		[ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.element, typeof(ResponseGroupType))]
		public ResponseGroupType Response 
		{ 
			get {  return m_Response; } 
			set 
			{
				if (value == null) 
				{
					m_Response	= null;
				}
				else
				{
					// As with Description, the response object is renamed to Response and stored
					// as the caller's own instance.
					SetElementName(value,"Response");
					m_Response	= value;
				}
				NotifyPropertyChanged("Response"); 
			} 
		}	

		// Definition of Primitive Element IdToTest
		[AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.id, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "","","","",-1,-1,-1,null)]
		public string IdToTest 
		{ 
			get {  return m_IdToTest; } 
			set 
			{ 
				// Required id: assignment stores the value returned by Preserve without touching
				// any flag.
				value = WhitespaceUtils.Preserve(value);
				this.m_IdToTest = value;
				NotifyPropertyChanged("IdToTest"); 
			} 
		}	

		// Definition of Primitive Element TrueWhen
		[AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public Enumerations.TrueWhenEnum TrueWhen 
		{ 
			// With no validity flag, this getter never throws.
			get {  return m_TrueWhen; } 
			set 
			{ 
				this.m_TrueWhen = value; 
				NotifyPropertyChanged("TrueWhen"); 
			} 
		}	

		// Definition of Primitive Element MustBeTrueFor_Seconds
		[AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"0")]
		public uint MustBeTrueFor_Seconds 
		{ 
			get 
			{
				 // Reads throw while the duration is marked missing, even though 0 is stored.
				 if (!this.m_IsValidMustBeTrueFor_Seconds) throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true"); 
				 return m_MustBeTrueFor_Seconds; 
			} 
			set 
			{
				this.m_IsValidMustBeTrueFor_Seconds = true; 
				 this.m_MustBeTrueFor_Seconds = value; 
				NotifyPropertyChanged("MustBeTrueFor_Seconds"); 
			} 
		}	

		public bool IsValidMustBeTrueFor_Seconds 
		{
			 get {return m_IsValidMustBeTrueFor_Seconds;} 
			 set 
			{
				if (value != this.m_IsValidMustBeTrueFor_Seconds)
				{
					 // Toggling the flag resets the duration to 0 seconds and raises no change
					 // notice.
					 this.m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidMustBeTrueFor_Seconds = value;
				}
			} 
		}

		// Definition of Primitive Element Timeout_Seconds
		[AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"0")]
		public uint Timeout_Seconds 
		{ 
			get 
			{
				 // Same guard as the other optional primitives: reading while marked missing
				 // throws.
				 if (!this.m_IsValidTimeout_Seconds) throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true"); 
				 return m_Timeout_Seconds; 
			} 
			set 
			{
				this.m_IsValidTimeout_Seconds = true; 
				 this.m_Timeout_Seconds = value; 
				NotifyPropertyChanged("Timeout_Seconds"); 
			} 
		}	

		public bool IsValidTimeout_Seconds 
		{
			 get {return m_IsValidTimeout_Seconds;} 
			 set 
			{
				if (value != this.m_IsValidTimeout_Seconds)
				{
					 // The timeout also resets to 0 whenever its flag actually changes.
					 this.m_Timeout_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidTimeout_Seconds = value;
				}
			} 
		}

		// Definition of Primitive Element TypeOfTimeout
		[AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout 
		{ 
			get 
			{
				 // Throws while the timeout type is marked missing; otherwise returns the stored
				 // enum, which starts at NONE.
				 if (!this.m_IsValidTypeOfTimeout) throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true"); 
				 return m_TypeOfTimeout; 
			} 
			set 
			{
				 this.m_TypeOfTimeout = value; 
				this.m_IsValidTypeOfTimeout = true; 

				NotifyPropertyChanged("TypeOfTimeout"); 
			} 
		}	
		
		public bool IsValidTypeOfTimeout 
		{
			 get {return m_IsValidTypeOfTimeout;} 
			 set 
			{
				if (value != this.m_IsValidTypeOfTimeout)
				{
					 // A real flag change puts the timeout type back to NONE.
					 this.m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE; 

					this.m_IsValidTypeOfTimeout = value;
				}
			} 
		}

		// Definition of Primitive Element TimerId
		[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.id, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "","","","",-1,-1,-1,null)]
		public string TimerId 
		{ 
			get 
			{
				 // TimerId starts missing, so this throws until a value is assigned or the flag is
				 // set true.
				 if (!this.m_IsValidTimerId) throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true"); 
				 return m_TimerId; 
			} 
			set 
			{
				value = WhitespaceUtils.Preserve(value);
				// Assigning marks the timer id present; an empty string assigned this way becomes
				// readable.
				this.m_IsValidTimerId = true; 
				 this.m_TimerId = value; 
				NotifyPropertyChanged("TimerId"); 
			} 
		}	

		public bool IsValidTimerId 
		{
			 get {return m_IsValidTimerId;} 
			 set 
			{
				if (value != this.m_IsValidTimerId)
				{
					 // Setting the flag true from false also clears the value, so the timer id
					 // then reads as an empty string.
					 this.m_TimerId = ""; 
					this.m_IsValidTimerId = value;
				}
			} 
		}

		// Definition of Primitive Element RouteEnumId
		[AttributeInfoPrimitive("RouteEnumId", "", "IsValidRouteEnumId", Conversions.ConversionType.id, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "","","","",-1,-1,-1,null)]
		public string RouteEnumId 
		{ 
			get 
			{
				 // Starts missing, so reading before any assignment throws.
				 if (!this.m_IsValidRouteEnumId) throw new LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true"); 
				 return m_RouteEnumId; 
			} 
			set 
			{
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidRouteEnumId = true; 
				 this.m_RouteEnumId = value; 
				NotifyPropertyChanged("RouteEnumId"); 
			} 
		}	

		public bool IsValidRouteEnumId 
		{
			 get {return m_IsValidRouteEnumId;} 
			 set 
			{
				if (value != this.m_IsValidRouteEnumId)
				{
					 // Any real change of the flag clears the route id to an empty string.
					 this.m_RouteEnumId = ""; 
					this.m_IsValidRouteEnumId = value;
				}
			} 
		}

		// Definition of UserMade Element Amount
		[ElementInfoSeqClsOpt("Amount", "", XmlObjectBase.XmlElementType.element, typeof(DrugAmountType))]
		public DrugAmountType Amount 
		{ 
			get {  return m_Amount; } 
			set 
			{
				// Null removes the amount child; any other value is renamed to Amount and stored
				// by reference.
				if (value == null) 
				{
					m_Amount	= null;
				}
				else
				{
					SetElementName(value,"Amount");
					m_Amount	= value;
				}
				NotifyPropertyChanged("Amount"); 
			} 
		}	

		// Definition of UserMade Element Concentration
		[ElementInfoSeqClsOpt("Concentration", "", XmlObjectBase.XmlElementType.element, typeof(DrugConcentrationType))]
		public DrugConcentrationType Concentration 
		{ 
			get {  return m_Concentration; } 
			set 
			{
				// Null clears the concentration; otherwise the object is renamed to Concentration
				// and kept as given.
				if (value == null) 
				{
					m_Concentration	= null;
				}
				else
				{
					SetElementName(value,"Concentration");
					m_Concentration	= value;
				}
				NotifyPropertyChanged("Concentration"); 
			} 
		}	
		/// <summary>
		/// Returns the same namespace string as TargetNamespace.
		/// </summary>
		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}
		
		/// <summary>
		/// The object is its own base, so GetBase returns this instance.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		 
	}
}
