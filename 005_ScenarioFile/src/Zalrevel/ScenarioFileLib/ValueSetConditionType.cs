using LiquidTechnologies.Runtime;

/*
  The following classes are defined in this file
      class ValueSetConditionType (ValueSetConditionType)         Defines a ValueSetCondition. When the condition test is true, the scenario writes a new value for a variable and moves to a new point in the script.
*/

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Defines a ValueSetCondition. When the condition test is true, the scenario writes a new value for a variable and moves to a new point in the script.
	///</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.None, "ValueSetConditionType", "http://www.zalrevel.com/Scenario", true, true, false )]
	public class ValueSetConditionType : Zalrevel.ScenarioFile.XmlCommonBase, ISimpleConditionType
	{
		/// <summary>
		/// Each optional attribute pairs its value field with an m_IsValid flag. The getter throws
		/// while the flag is false, so a false flag reads as "attribute absent" rather than as a
		/// default value.
		/// </summary>
		protected Enumerations.TransitionEnum m_Transition ;
		protected bool m_IsValidTransition ;
		protected bool m_IsValidNextExecutionElementStorageId ;
		protected uint m_NextExecutionElementStorageId ;
		protected TranslatableStringType m_Description ;
		protected ResponseGroupType m_Response ;
		protected string m_IdToTest ;
		protected Enumerations.TrueWhenEnum m_TrueWhen ;
		protected bool m_IsValidMustBeTrueFor_Seconds ;
		protected uint m_MustBeTrueFor_Seconds ;
		protected bool m_IsValidTimeout_Seconds ;
		protected uint m_Timeout_Seconds ;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout ;
		protected bool m_IsValidTypeOfTimeout ;
		protected bool m_IsValidTimerId ;
		protected string m_TimerId ;
		protected string m_StringValue ;
		protected bool m_IsValidTestIfContains ;
		protected bool m_TestIfContains ;
		protected Enumerations.ConditionOperatorEnum m_TestOperator ;
		protected bool m_IsValidTestOperator ;

	
		/// <summary>
		/// ValueSetConditionType constructor
		/// </summary>
		public ValueSetConditionType () 
		{	
			// Init runs after the element name is set, so every field holds its schema default
			// before any caller or Clone touches it.
			_elementName = "ValueSetConditionType";
			Init () ;
		}

	
		/// <summary>
		/// ValueSetConditionType constructor
		/// </summary>
		/// <param name="elementName">The name of this element when serialized inside its parent element</param>
		public ValueSetConditionType (string elementName) 
		{
			_elementName = elementName;
			Init () ;
		}

	
		/// <summary>
		/// Initializes class members
		/// </summary>
		protected override void Init () 
		{
			Zalrevel.ScenarioFile. Registration.iRegistrationIndicator = 0 ;
			// Every flag except m_IsValidTimerId starts true, so a new object already reports
			// these attributes as set, holding their defaults (NONE, 0, true, EQUAL).
			m_Transition = Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true ;
			// ui4FromString("0") yields 0, the same default the NextExecutionElementStorageId
			// attribute declares.
			m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse) ;
			m_IsValidNextExecutionElementStorageId = true ;
			m_Description = null ;
			m_Response = null ;
			m_IdToTest = "" ;
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			m_MustBeTrueFor_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse) ;
			m_IsValidMustBeTrueFor_Seconds = true ;
			m_Timeout_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse) ;
			m_IsValidTimeout_Seconds = true ;
			m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			m_IsValidTypeOfTimeout = true ;
			m_TimerId = "" ;
			// TimerId is the one optional attribute that starts unset, so reading TimerId on a
			// fresh object throws until it is assigned or IsValidTimerId is set true.
			m_IsValidTimerId = false ;
			m_StringValue = "" ;
			// booleanFromString("true") gives true, matching the "true" default on the
			// TestIfContains attribute.
			m_TestIfContains = LiquidTechnologies.Runtime.Conversions.booleanFromString("true", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse) ;
			m_IsValidTestIfContains = true ;
			m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
			m_IsValidTestOperator = true ;
		}


		/// <summary>
		/// Creates a deep-copy clone of the current object, including sub-objects owned by value and all reference objects.
		/// </summary>
		/// <returns>A cloned instance of the object.</returns>
		public override object Clone () 
		{
			// The constructor runs Init first, so every field below overwrites a default. A new
			// field left out of this list would come back at its default instead of the source
			// value.
			ValueSetConditionType result = new ValueSetConditionType( _elementName );
			result.m_Transition = m_Transition ;
			result.m_IsValidTransition = m_IsValidTransition ;
			result.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId ;
			result.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId ;
			// Description and Response are owned child elements and are cloned, so editing the
			// copy never changes the source. A null child stays null.
			result.m_Description = null;
			
			if (m_Description != null)
				result.m_Description = (Zalrevel.ScenarioFileLib.TranslatableStringType)m_Description.Clone();
			result.m_Response = null;
			
			if (m_Response != null)
				result.m_Response = (Zalrevel.ScenarioFileLib.ResponseGroupType)m_Response.Clone();
			// Strings and enums are copied by assignment; strings are immutable, so sharing them
			// between the two objects is harmless.
			result.m_IdToTest = m_IdToTest ;
			result.m_TrueWhen = m_TrueWhen ;
			result.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds ;
			result.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds ;
			result.m_Timeout_Seconds = m_Timeout_Seconds ;
			result.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds ;
			result.m_TypeOfTimeout = m_TypeOfTimeout ;
			result.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout ;
			result.m_TimerId = m_TimerId ;
			result.m_IsValidTimerId = m_IsValidTimerId ;
			result.m_StringValue = m_StringValue ;
			result.m_TestIfContains = m_TestIfContains ;
			result.m_IsValidTestIfContains = m_IsValidTestIfContains ;
			result.m_TestOperator = m_TestOperator ;
			result.m_IsValidTestOperator = m_IsValidTestOperator ;

			return result ;
		}

	
		/// <summary>
		/// Gets the TargetNamespace, that is, the schema namespace that this object conforms to 
		/// <see cref="XmlObjectBase.TargetNamespace"/>
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

	
		/// <summary>
		/// Gets or sets the Transition property.<para>
		/// </para>
		/// </summary>

		[AttributeInfoEnum( "Transition", "", "IsValidTransition", typeof( Zalrevel.ScenarioFileLib.Enumerations ), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public  Enumerations.TransitionEnum Transition
		{
			get {		
				// Reading a property whose flag is false throws instead of returning the stored
				// default. Check the IsValid flag first when the attribute may be absent.
				if (m_IsValidTransition == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
				
				return m_Transition ;
			}
			set {
				m_Transition = value;
				// Any assignment marks the attribute present, even when the value equals the
				// default.
				m_IsValidTransition = true ;
					
				base.NotifyPropertyChanged("Transition") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the Transition property.<para>
		/// This property is used to indicate a 'valid'  Transition property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidTransition {
			get {
				return m_IsValidTransition ;
			}
			set {
				// The value is reset only when the flag actually changes, and it is reset in both
				// directions. Switching the flag from false to true therefore yields NONE, not a
				// previously held value, while setting it to its current state changes nothing.
				if (value != m_IsValidTransition)
				{
					m_Transition = Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the NextExecutionElementStorageId property.<para>
		/// Specifies which item to run next, a storageid.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", LiquidTechnologies.Runtime.Conversions.ConversionType.XmlUnsignedInt, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "",-1, -1, -1, "0")]
		public  uint NextExecutionElementStorageId
		{
			get {		
				if (m_IsValidNextExecutionElementStorageId == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
				
				return m_NextExecutionElementStorageId ;
			}
			set {
				// Flag and value are both set before the notification, so a change handler reading
				// the property never hits the invalid-state exception.
				m_IsValidNextExecutionElementStorageId = true ;
				m_NextExecutionElementStorageId = value;
					
				base.NotifyPropertyChanged("NextExecutionElementStorageId") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the NextExecutionElementStorageId property.<para>
		/// This property is used to indicate a 'valid'  NextExecutionElementStorageId property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidNextExecutionElementStorageId {
			get {
				return m_IsValidNextExecutionElementStorageId ;
			}
			set {
				if (value != m_IsValidNextExecutionElementStorageId)
				{
					// As with Transition, toggling the flag resets the id to 0. Setting
					// IsValidNextExecutionElementStorageId to false and then true loses the stored
					// id.
					m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the Description property.<para>
		/// Describes the condition test.
		/// </para>
		/// </summary>

		[ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.None, typeof(Zalrevel.ScenarioFileLib.TranslatableStringType))]
		public  Zalrevel.ScenarioFileLib.TranslatableStringType Description
		{
			get {		
				return m_Description ;
			}
			set {
				// Setting null removes the optional Description element. Listeners are still
				// notified, even when it was already null.
				if (value == null)
					m_Description = null;
				else {
					// The child is renamed so it serializes as "Description" whatever name it was
					// built with. An object moved here from another parent takes this name.
					SetElementName( value, "Description" ) ;
					m_Description = value;
				}
				
				base.NotifyPropertyChanged("Description") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the Response property.<para>
		/// Defines and customizes the response based on the result of running the condition.
		/// </para>
		/// </summary>

		[ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.None, typeof(Zalrevel.ScenarioFileLib.ResponseGroupType))]
		public  Zalrevel.ScenarioFileLib.ResponseGroupType Response
		{
			get {		
				return m_Response ;
			}
			set {
				if (value == null)
					m_Response = null;
				else {
					// Renames the child so it serializes as "Response" regardless of the name it
					// was created with.
					SetElementName( value, "Response" ) ;
					m_Response = value;
				}
				
				base.NotifyPropertyChanged("Response") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the IdToTest property.<para>
		/// The name of the variable to test.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "IdToTest", "", LiquidTechnologies.Runtime.Conversions.ConversionType.tokenString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "", "", "", "",-1, -1, -1, null)]
		public  string IdToTest
		{
			get {		
				return m_IdToTest ;
			}
			set {
				// IdToTest has no validity flag: it is always readable and starts as an empty
				// string. The value passes through the preserve whitespace rule named in its
				// attribute.
				value =  LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IdToTest = value;
					
				base.NotifyPropertyChanged("IdToTest") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the TrueWhen property.<para>
		/// When the condition is evaluated it can re-evaluate the condition each time the logic engine ticks, and on a false value the condition is neither true nor false...or... it is evaluated only once when the previous element is complete.
		/// </para>
		/// </summary>

		[AttributeInfoEnum( "TrueWhen", "", typeof( Zalrevel.ScenarioFileLib.Enumerations ), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public  Enumerations.TrueWhenEnum TrueWhen
		{
			// TrueWhen has no validity flag, so it is always readable and defaults to WHEN_TRUE.
			get {		
				return m_TrueWhen ;
			}
			set {
				m_TrueWhen = value;
					
				base.NotifyPropertyChanged("TrueWhen") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the MustBeTrueFor_Seconds property.<para>
		/// Specifies the amount of time the condition value must remain true.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.XmlUnsignedInt, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "",-1, -1, -1, "0")]
		public  uint MustBeTrueFor_Seconds
		{
			get {		
				if (m_IsValidMustBeTrueFor_Seconds == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
				
				return m_MustBeTrueFor_Seconds ;
			}
			set {
				m_IsValidMustBeTrueFor_Seconds = true ;
				m_MustBeTrueFor_Seconds = value;
					
				base.NotifyPropertyChanged("MustBeTrueFor_Seconds") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the MustBeTrueFor_Seconds property.<para>
		/// This property is used to indicate a 'valid'  MustBeTrueFor_Seconds property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidMustBeTrueFor_Seconds {
			get {
				return m_IsValidMustBeTrueFor_Seconds ;
			}
			set {
				if (value != m_IsValidMustBeTrueFor_Seconds)
				{
					// Toggling the flag resets the duration to 0 seconds in either direction.
					m_MustBeTrueFor_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
					m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the Timeout_Seconds property.<para>
		/// Indicates a time-out period.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "Timeout_Seconds", "", "IsValidTimeout_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.XmlUnsignedInt, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "",-1, -1, -1, "0")]
		public  uint Timeout_Seconds
		{
			get {		
				if (m_IsValidTimeout_Seconds == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
				
				return m_Timeout_Seconds ;
			}
			set {
				m_IsValidTimeout_Seconds = true ;
				m_Timeout_Seconds = value;
					
				base.NotifyPropertyChanged("Timeout_Seconds") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the Timeout_Seconds property.<para>
		/// This property is used to indicate a 'valid'  Timeout_Seconds property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidTimeout_Seconds {
			get {
				return m_IsValidTimeout_Seconds ;
			}
			set {
				if (value != m_IsValidTimeout_Seconds)
				{
					// Toggling the flag resets the timeout to 0 seconds in either direction.
					m_Timeout_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
					m_IsValidTimeout_Seconds = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the TypeOfTimeout property.<para>
		/// Specifies whether the execution stops or continues when the condition time-out period expires.
		/// </para>
		/// </summary>

		[AttributeInfoEnum( "TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof( Zalrevel.ScenarioFileLib.Enumerations ), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public  Enumerations.TimeoutEnum TypeOfTimeout
		{
			get {		
				if (m_IsValidTypeOfTimeout == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
				
				return m_TypeOfTimeout ;
			}
			set {
				m_TypeOfTimeout = value;
				m_IsValidTypeOfTimeout = true ;
					
				base.NotifyPropertyChanged("TypeOfTimeout") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the TypeOfTimeout property.<para>
		/// This property is used to indicate a 'valid'  TypeOfTimeout property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidTypeOfTimeout {
			get {
				return m_IsValidTypeOfTimeout ;
			}
			set {
				if (value != m_IsValidTypeOfTimeout)
				{
					m_TypeOfTimeout = Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE;
					m_IsValidTypeOfTimeout = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the TimerId property.<para>
		/// The ID of the timer this element uses. If this element is marked CountdownTimer, then it restarts the timer each time it is run.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "TimerId", "", "IsValidTimerId", LiquidTechnologies.Runtime.Conversions.ConversionType.tokenString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "", "", "", "",-1, -1, -1, null)]
		public  string TimerId
		{
			get {		
				// This getter throws on a freshly constructed object, because Init leaves
				// m_IsValidTimerId false.
				if (m_IsValidTimerId == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
				
				return m_TimerId ;
			}
			set {
				value =  LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidTimerId = true ;
				m_TimerId = value;
					
				base.NotifyPropertyChanged("TimerId") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the TimerId property.<para>
		/// This property is used to indicate a 'valid'  TimerId property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidTimerId {
			get {
				return m_IsValidTimerId ;
			}
			set {
				if (value != m_IsValidTimerId)
				{
					// Turning the flag on without assigning a TimerId makes TimerId read as an
					// empty string.
					m_TimerId = "";
					m_IsValidTimerId = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the StringValue property.<para>
		/// The VALUE to TEST for.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "StringValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.tokenString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "", "", "", "",-1, -1, -1, null)]
		public  string StringValue
		{
			// StringValue has no validity flag: it is always readable and starts empty.
			get {		
				return m_StringValue ;
			}
			set {
				value =  LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_StringValue = value;
					
				base.NotifyPropertyChanged("StringValue") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the TestIfContains property.<para>
		/// Tests for existence within the other 'String' with 'case insensitive'...
		/// For example the 'value being test' is 'Cat' and it finds it in 'This is a catalog.'
		/// Use 'true' to find it...
		/// Use 'false' to not find it and then it will return 'false' as if its just 'not of the value'.
		/// </para>
		/// </summary>

		[AttributeInfoPrimitive( "TestIfContains", "", "IsValidTestIfContains", LiquidTechnologies.Runtime.Conversions.ConversionType.XmlBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "",-1, -1, -1, "true")]
		public  bool TestIfContains
		{
			get {		
				if (m_IsValidTestIfContains == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property TestIfContains is not valid. Set TestIfContainsValid = true");
				
				return m_TestIfContains ;
			}
			set {
				m_IsValidTestIfContains = true ;
				m_TestIfContains = value;
					
				base.NotifyPropertyChanged("TestIfContains") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the TestIfContains property.<para>
		/// This property is used to indicate a 'valid'  TestIfContains property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidTestIfContains {
			get {
				return m_IsValidTestIfContains ;
			}
			set {
				if (value != m_IsValidTestIfContains)
				{
					// Toggling the flag restores the default true, not false.
					m_TestIfContains = LiquidTechnologies.Runtime.Conversions.booleanFromString("true", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
					m_IsValidTestIfContains = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the TestOperator property.<para>
		/// Specifies the condition test operator.
		/// </para>
		/// </summary>

		[AttributeInfoEnum( "TestOperator", "", "IsValidTestOperator", typeof( Zalrevel.ScenarioFileLib.Enumerations ), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", "EQUAL")]
		public  Enumerations.ConditionOperatorEnum TestOperator
		{
			get {		
				if (m_IsValidTestOperator == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property TestOperator is not valid. Set TestOperatorValid = true");
				
				return m_TestOperator ;
			}
			set {
				m_TestOperator = value;
				m_IsValidTestOperator = true ;
					
				base.NotifyPropertyChanged("TestOperator") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the TestOperator property.<para>
		/// This property is used to indicate a 'valid'  TestOperator property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidTestOperator {
			get {
				return m_IsValidTestOperator ;
			}
			set {
				if (value != m_IsValidTestOperator)
				{
					// Toggling the flag restores EQUAL, the declared default operator.
					m_TestOperator = Zalrevel.ScenarioFileLib.Enumerations.ConditionOperatorEnum.EQUAL;
					m_IsValidTestOperator = value;
				}
			}
		}

		/// <summary>
		/// The targetnamespace of the xml schema
		/// </summary>
		public override string Namespace
   		{
      		// This must stay equal to TargetNamespace and to the namespace in the XmlObjectInfo
      		// attribute, which all use the same URI.
      		get
      		{
         		return "http://www.zalrevel.com/Scenario";
      		}
   		}
		public override XmlObjectBase GetBase()
		{
    	    return this ;
		}

	}
}
