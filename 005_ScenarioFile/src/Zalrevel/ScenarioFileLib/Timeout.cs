namespace Zalrevel.ScenarioFileLib
{
	using System;
	using System.Xml.Schema;
	using System.Diagnostics.CodeAnalysis;
	using LiquidTechnologies;
	using LiquidTechnologies.Runtime;
	using System.ComponentModel;
	using Zalrevel.ScenarioFile;

	///<summary>
	///<para>TimerVariableResponsesType LiquidTechnologies.Runtime.Net10 generated class - file: Timeout.cs</para>
	///</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "TimerVariableResponsesType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class TimerVariableResponsesType : XmlCommonBase
	{
		/// <summary>
		/// TimerVariableResponsesType only wraps a list of TimerVariableResponseType children and
		/// has no attributes of its own.
		/// </summary>
		protected XmlObjectCollection<TimerVariableResponseType> m_TimerVariableResponseCol;

		///<summary>
		///<para> Default TimerVariableResponsesType constructor </para>
		///</summary>
		public TimerVariableResponsesType()
		{
			// The default constructor uses the type name as the element name. The other
			// constructor takes the name from its caller, and Clone uses it so the copy keeps this
			// instance's name.
			_elementName = "TimerVariableResponsesType";
			Init();
		}

		///<summary>
		///<para> TimerVariableResponsesType constructor</para>
		///</summary>
		///<param name="elementName"> The element name to use</param>
		public TimerVariableResponsesType( string elementName )
		{
			_elementName = elementName;
			Init();
		}

		///<summary>
		///<para> Initialise the object</para>
		///</summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;	// Unregistered
			// The arguments are the child element name, an empty namespace, a minimum of 1 and a
			// maximum of -1, which means no upper bound. A new object starts with no entries,
			// which is below that minimum until a response is added.
			m_TimerVariableResponseCol = new XmlObjectCollection<TimerVariableResponseType>( "TimerVariableResponse", "", 1, -1, false );
		}

		///<summary>
		///<para> Return a clone of this object</para>
		///</summary>
		///<return>
		///<para> A deep copy clone of this object</para>
		///</return>
		public override object Clone()
		{
			TimerVariableResponsesType returnObj = new TimerVariableResponsesType( _elementName );
			// Init gives the copy an empty collection, and each child is cloned rather than
			// shared. Editing the clone's responses therefore leaves this object unchanged.
			foreach( TimerVariableResponseType b in m_TimerVariableResponseCol )
			{
				returnObj.m_TimerVariableResponseCol.Add((TimerVariableResponseType)((XmlObjectBase)b).Clone());
			}

			return returnObj;
		}

		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		///<summary>
		///<para> Property to get/set the TimerVariableResponseCol map - accessor for collection. TimerVariableResponse</para>
		///<para> Element Definition</para>
		///<para> Cardinality - [1, -1] max 2147483647  minInclusive (int): 1, is fixed: false)</para>
		///<para> Use SequenceCollection property to access Sequence Collection </para>
		///</summary>
		[ElementInfoSeqClsCol("TimerVariableResponse", "", XmlElementType.None)]
		public XmlObjectCollection<TimerVariableResponseType> TimerVariableResponseCol
		{
			// There is no setter. Only Init replaces the collection, so callers change its
			// contents and never the reference.
			get { return m_TimerVariableResponseCol; }
		}

		public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}

	///<summary>
	///<para>TimerVariableResponseType LiquidTechnologies.Runtime.Net10 generated class - file: Timeout.cs</para>
	///</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "TimerVariableResponseType", "http://www.zalrevel.com/Scenario", true, true, false)]
	public class TimerVariableResponseType : XmlCommonBase, IResponseType
	{
		/// <summary>
		/// An attribute with an m_IsValid flag can be read only while the flag is true; otherwise
		/// the getter throws LtInvalidStateException. Assigning a value sets the flag. Changing the
		/// flag through IsValid* throws away the stored value and puts back the default.
		/// </summary>
		protected bool m_IsValidDelay_Seconds;

		protected uint m_Delay_Seconds;

		protected string m_Id;

		protected bool m_IsValidNewSecondsValue;

		protected double m_NewSecondsValue;

		protected bool m_IsValidSetType;

		protected Enumerations.SetTypeEnum m_SetType;

		protected Enumerations.TimerStatusEnum m_RunningStatus;

		///<summary>
		///<para> Default TimerVariableResponseType constructor </para>
		///</summary>
		public TimerVariableResponseType()
		{
			_elementName = "TimerVariableResponseType";
			Init();
		}

		///<summary>
		///<para> TimerVariableResponseType constructor</para>
		///</summary>
		///<param name="elementName"> The element name to use</param>
		public TimerVariableResponseType( string elementName )
		{
			_elementName = elementName;
			Init();
		}

		///<summary>
		///<para> Initialise the object</para>
		///</summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;	// Unregistered
			// Delay_Seconds starts valid with the schema default 0, so its getter works on a new
			// object. NewSecondsValue starts invalid and throws until a value is assigned.
			m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse); //Default fixing
			m_IsValidDelay_Seconds = true;
			m_Id = "";
			m_NewSecondsValue = 0;
			m_IsValidNewSecondsValue = false;
			// SetType starts valid as SET_ABSOLUTE, the attribute's declared default, and
			// IsValidSetType resets it to the same value.
			m_SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE; //Default fixing
			m_IsValidSetType = true;
			// RunningStatus has no validity flag, so it can always be read, and a new object
			// reports START.
			m_RunningStatus = Enumerations.TimerStatusEnum.START; //Default fixing
		}

		///<summary>
		///<para> Return a clone of this object</para>
		///</summary>
		///<return>
		///<para> A deep copy clone of this object</para>
		///</return>
		public override object Clone()
		{
			// The copy is built through the element-name constructor, so it keeps this element
			// name. Init runs first, and then every field is overwritten with this object's state.
			TimerVariableResponseType returnObj = new TimerVariableResponseType( _elementName );
			returnObj.m_Delay_Seconds = m_Delay_Seconds;
			returnObj.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
			returnObj.m_Id = m_Id;
			returnObj.m_NewSecondsValue = m_NewSecondsValue;
			returnObj.m_IsValidNewSecondsValue = m_IsValidNewSecondsValue;
			returnObj.m_SetType = m_SetType;
			returnObj.m_IsValidSetType = m_IsValidSetType;
			returnObj.m_RunningStatus = m_RunningStatus;

			return returnObj;
		}

		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		///<summary>
		///<para> Property to get/set the Delay_Seconds attribute - accessor for (uint) Delay_Seconds</para>
		///<para> XML Instance representation: Delay_Seconds</para>
		///<para> Attribute Cardinality - 1..1 (use="optional")</para>
		///</summary>
		[AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
		public uint Delay_Seconds
		{
			get
			{
				if ( !m_IsValidDelay_Seconds ) throw new LtInvalidStateException( "The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true" );
					return m_Delay_Seconds;
				}
				set
				{ 
					m_IsValidDelay_Seconds = true;
					m_Delay_Seconds = value;
					NotifyPropertyChanged("Delay_Seconds");
				}
			}

			public bool IsValidDelay_Seconds
			{
				get { return m_IsValidDelay_Seconds; }
				// The value is touched only when the flag really changes. Turning it off, or back
				// on, resets Delay_Seconds to 0, so an earlier value is not restored. Setting the
				// flag to its current state does nothing, and no change notification is raised
				// here.
				set { if ( value != m_IsValidDelay_Seconds ) { m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse) /*Using default value*/; m_IsValidDelay_Seconds = value; } }
			}

			///<summary>
			///<para> Property to get/set the Id attribute - accessor for (string) Id</para>
			///<para> XML Instance representation: Id</para>
			///<para> Target Namespace: http://www.zalrevel.com/Scenario</para>
			///<para> Attribute Cardinality - 1..1 (use="optional")</para>
			///</summary>
			[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.WsToken, null, WhitespaceUtils.WhitespaceRule.Replace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
			public string Id
			{
				get
				{
					return m_Id;
				}
				set
				{
					// Id has no flag, so it can always be read, and a new object returns "". Each
					// assignment is passed through WhitespaceUtils.Preserve before it is stored,
					// and a notification is raised even when the value is unchanged.
					value = WhitespaceUtils.Preserve( value );
					m_Id = value;
					NotifyPropertyChanged("Id");
				}
			}

			///<summary>
			///<para> Property to get/set the NewSecondsValue attribute - accessor for (double) NewSecondsValue</para>
			///<para> XML Instance representation: NewSecondsValue</para>
			///<para> Attribute Cardinality - 0..1 (use="optional")</para>
			///</summary>
			[AttributeInfoPrimitive("NewSecondsValue", "", "IsValidNewSecondsValue", Conversions.ConversionType.f8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
			public double NewSecondsValue
			{
				get
				{
					if ( !m_IsValidNewSecondsValue ) throw new LtInvalidStateException( "The Property NewSecondsValue is not valid. Set NewSecondsValueValid = true" );
						return m_NewSecondsValue;
					}
					set
					{ 
						m_IsValidNewSecondsValue = true;
						m_NewSecondsValue = value;
						NotifyPropertyChanged("NewSecondsValue");
					}
				}

				public bool IsValidNewSecondsValue
				{
					get { return m_IsValidNewSecondsValue; }
					// Example: after NewSecondsValue = 2.5, setting IsValidNewSecondsValue to
					// false and then back to true makes the getter return 0, not 2.5.
					set { if ( value != m_IsValidNewSecondsValue ) { m_NewSecondsValue = 0; /*Using default value*/; m_IsValidNewSecondsValue = value; } }
				}

				///<summary>
				///<para> Property to get/set the SetType attribute - accessor for (Enumerations.SetTypeEnum) SetType</para>
				///<para> XML Instance representation: SetType</para>
				///<para> Attribute Cardinality - 1..1 (use="optional")</para>
				///</summary>
				[AttributeInfoEnum("SetType", "", "IsValidSetType", typeof(Enumerations), "SetTypeEnumFromString", "SetTypeEnumToString", "SET_ABSOLUTE")]
				public Enumerations.SetTypeEnum SetType
				{
					get
					{
						if ( !m_IsValidSetType ) throw new LtInvalidStateException( "The Property SetType is not valid. Set SetTypeValid = true" );
							return m_SetType;
						}
						set
						{ 
							m_SetType = value;
							m_IsValidSetType = true;
							NotifyPropertyChanged("SetType");
						}
					}

					public bool IsValidSetType
					{
						get { return m_IsValidSetType; }
						set { if ( value != m_IsValidSetType ) { m_SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE; /*Using default value*/; m_IsValidSetType = value; } }
					}

					///<summary>
					///<para> Property to get/set the RunningStatus attribute - accessor for (Enumerations.TimerStatusEnum) RunningStatus</para>
					///<para> XML Instance representation: RunningStatus</para>
					///<para> Attribute Cardinality - 1..1 (use="optional")</para>
					///</summary>
					[AttributeInfoEnum("RunningStatus", "", typeof(Enumerations), "TimerStatusEnumFromString", "TimerStatusEnumToString", null)]
					public Enumerations.TimerStatusEnum RunningStatus
					{
						get { return m_RunningStatus; }
						set
						{ 
							m_RunningStatus = value;
							NotifyPropertyChanged("RunningStatus");
						}
					}

					public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

					public override XmlObjectBase GetBase()
					{
						return this;
					}
				}

				///<summary>
				///<para>TimeoutConditionType LiquidTechnologies.Runtime.Net10 generated class - file: Timeout.cs</para>
				///</summary>
				[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "TimeoutConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
				public class TimeoutConditionType : XmlCommonBase, IConditionType
				{
					/// <summary>
					/// Some members can always be read: TypeOfTimeout, Seconds, Description and
					/// Response. Others have a flag, and their getters throw while it is false:
					/// Transition, NextExecutionElementStorageId, TimerId and TestOperator.
					/// </summary>
					protected bool m_IsValidTransition;

					protected Enumerations.TransitionEnum m_Transition;

					protected bool m_IsValidNextExecutionElementStorageId;

					protected uint m_NextExecutionElementStorageId;

					/// <summary>
					/// Description and Response are optional child elements, and null means the
					/// element is absent.
					/// </summary>
					protected TranslatableStringType m_Description;

					protected ResponseGroupType m_Response;

					/// <summary>
					/// TypeOfTimeout and Seconds have no validity flag. They can always be read and
					/// are NONE and 0 on a new object.
					/// </summary>
					protected Enumerations.TimeoutEnum m_TypeOfTimeout;

					protected bool m_IsValidTimerId;

					protected string m_TimerId;

					protected uint m_Seconds;

					protected bool m_IsValidTestOperator;

					protected Enumerations.TimeoutOperatorEnum m_TestOperator;

					///<summary>
					///<para> Default TimeoutConditionType constructor </para>
					///</summary>
					public TimeoutConditionType()
					{
						_elementName = "TimeoutConditionType";
						Init();
					}

					///<summary>
					///<para> TimeoutConditionType constructor</para>
					///</summary>
					///<param name="elementName"> The element name to use</param>
					public TimeoutConditionType( string elementName )
					{
						_elementName = elementName;
						Init();
					}

					///<summary>
					///<para> Initialise the object</para>
					///</summary>
					protected override void Init()
					{
						// Transition starts valid as NONE and NextExecutionElementStorageId starts
						// valid as 0. TimerId and TestOperator start invalid, so their getters
						// throw until a value is assigned, even though a default is held
						// internally.
						Registration.iRegistrationIndicator = 0;	// Unregistered
						m_Transition = Enumerations.TransitionEnum.NONE; //Default fixing
						m_IsValidTransition = true;
						m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse); //Default fixing
						m_IsValidNextExecutionElementStorageId = true;
						m_Description = null;
						m_Response = null;
						m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE; //Default fixing
						m_TimerId = "";
						m_IsValidTimerId = false;
						m_Seconds = 0;
						// LESS_EQUAL is stored but cannot be read while m_IsValidTestOperator is
						// false. The getter returns it once IsValidTestOperator is set to true
						// without an operator being assigned.
						m_TestOperator = Enumerations.TimeoutOperatorEnum.LESS_EQUAL; //Default fixing
						m_IsValidTestOperator = false;
					}

					///<summary>
					///<para> Return a clone of this object</para>
					///</summary>
					///<return>
					///<para> A deep copy clone of this object</para>
					///</return>
					public override object Clone()
					{
						TimeoutConditionType returnObj = new TimeoutConditionType( _elementName );
						returnObj.m_Transition = m_Transition;
						returnObj.m_IsValidTransition = m_IsValidTransition;
						returnObj.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
						returnObj.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
						returnObj.m_Description = null;
						// Child elements are cloned only when present, so a null Description or
						// Response stays null in the copy. A present child is copied deeply, not
						// shared.
						if ( null != m_Description ) returnObj.m_Description = (TranslatableStringType)((XmlObjectBase)m_Description).Clone();
						returnObj.m_Response = null;
						if ( null != m_Response ) returnObj.m_Response = (ResponseGroupType)((XmlObjectBase)m_Response).Clone();
						returnObj.m_TypeOfTimeout = m_TypeOfTimeout;
						returnObj.m_TimerId = m_TimerId;
						returnObj.m_IsValidTimerId = m_IsValidTimerId;
						returnObj.m_Seconds = m_Seconds;
						returnObj.m_TestOperator = m_TestOperator;
						returnObj.m_IsValidTestOperator = m_IsValidTestOperator;

						return returnObj;
					}

					protected override string TargetNamespace
					{
						get { return "http://www.zalrevel.com/Scenario"; }
					}

					///<summary>
					///<para> Property to get/set the Transition attribute - accessor for (Enumerations.TransitionEnum) Transition</para>
					///<para> XML Instance representation: Transition</para>
					///<para> Attribute Cardinality - 1..1 (use="optional")</para>
					///</summary>
					[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
					public Enumerations.TransitionEnum Transition
					{
						get
						{
							if ( !m_IsValidTransition ) throw new LtInvalidStateException( "The Property Transition is not valid. Set TransitionValid = true" );
								return m_Transition;
							}
							set
							{ 
								m_Transition = value;
								m_IsValidTransition = true;
								NotifyPropertyChanged("Transition");
							}
						}

						public bool IsValidTransition
						{
							get { return m_IsValidTransition; }
							// A real change of the flag resets Transition to NONE, the same value
							// Init uses.
							set { if ( value != m_IsValidTransition ) { m_Transition = Enumerations.TransitionEnum.NONE; /*Using default value*/; m_IsValidTransition = value; } }
						}

						///<summary>
						///<para> Property to get/set the NextExecutionElementStorageId attribute - accessor for (uint) NextExecutionElementStorageId</para>
						///<para> XML Instance representation: NextExecutionElementStorageId</para>
						///<para> Attribute Cardinality - 1..1 (use="optional")</para>
						///</summary>
						[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
						public uint NextExecutionElementStorageId
						{
							get
							{
								if ( !m_IsValidNextExecutionElementStorageId ) throw new LtInvalidStateException( "The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true" );
									return m_NextExecutionElementStorageId;
								}
								set
								{ 
									m_IsValidNextExecutionElementStorageId = true;
									m_NextExecutionElementStorageId = value;
									NotifyPropertyChanged("NextExecutionElementStorageId");
								}
							}

							public bool IsValidNextExecutionElementStorageId
							{
								get { return m_IsValidNextExecutionElementStorageId; }
								// A real change of the flag resets the id to 0, so a value set
								// earlier is lost.
								set { if ( value != m_IsValidNextExecutionElementStorageId ) { m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse) /*Using default value*/; m_IsValidNextExecutionElementStorageId = value; } }
							}

							///<summary>
							///<para> Property to get/set the Description element - accessor for object of type TranslatableStringType</para>
							///<para> XML Instance representation: Description</para>
							///<para> Element Cardinality - 0..1 (minOccurs="0" maxOccurs="1")</para>
							///<para> Element belongs to a sequence collection.</para>
							///</summary>
							[ElementInfoSeqClsOpt("Description", "", XmlElementType.None, typeof( TranslatableStringType ))]
							public TranslatableStringType Description
							{
								get { return m_Description; }
								set
								{
									// Assigning null removes the optional element, and a change
									// notification is raised in both cases.
									if( null == value )
										m_Description = null;
									else
									{
										// This renames the assigned object so it is written as a
										// Description element, whatever name it was built with.
										// The object itself is stored rather than a copy, so later
										// changes the caller makes to it appear here.
										SetElementName( value, "Description" );
										m_Description = value; 
									}

									NotifyPropertyChanged("Description");
								}
							}

							///<summary>
							///<para> Property to get/set the Response element - accessor for object of type ResponseGroupType</para>
							///<para> XML Instance representation: Response</para>
							///<para> Element Cardinality - 0..1 (minOccurs="0" maxOccurs="1")</para>
							///<para> Element belongs to a sequence collection.</para>
							///</summary>
							[ElementInfoSeqClsOpt("Response", "", XmlElementType.None, typeof( ResponseGroupType ))]
							public ResponseGroupType Response
							{
								get { return m_Response; }
								set
								{
									if( null == value )
										m_Response = null;
									else
									{
										// As with Description, the assigned object is renamed to
										// Response and kept by reference.
										SetElementName( value, "Response" );
										m_Response = value; 
									}

									NotifyPropertyChanged("Response");
								}
							}

							///<summary>
							///<para> Property to get/set the TypeOfTimeout attribute - accessor for (Enumerations.TimeoutEnum) TypeOfTimeout</para>
							///<para> XML Instance representation: TypeOfTimeout</para>
							///<para> Attribute Cardinality - 0..1 (use="optional")</para>
							///</summary>
							[AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", null)]
							public Enumerations.TimeoutEnum TypeOfTimeout
							{
								get { return m_TypeOfTimeout; }
								set
								{ 
									m_TypeOfTimeout = value;
									NotifyPropertyChanged("TypeOfTimeout");
								}
							}

							///<summary>
							///<para> Property to get/set the TimerId attribute - accessor for (string) TimerId</para>
							///<para> XML Instance representation: TimerId</para>
							///<para> Attribute Cardinality - 0..1 (use="optional")</para>
							///</summary>
							[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.WsToken, null, WhitespaceUtils.WhitespaceRule.Replace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
							public string TimerId
							{
								get
								{
									if ( !m_IsValidTimerId ) throw new LtInvalidStateException( "The Property TimerId is not valid. Set TimerIdValid = true" );
										return m_TimerId;
									}
									set
									{
										// Any assignment, even "", makes TimerId valid, so the
										// getter then returns that value instead of throwing.
										value = WhitespaceUtils.Preserve( value );
										m_IsValidTimerId = true;
										m_TimerId = value;
										NotifyPropertyChanged("TimerId");
									}
								}

								public bool IsValidTimerId
								{
									get { return m_IsValidTimerId; }
									// Changing the flag empties TimerId, so switching it back on
									// gives "" and not the earlier id.
									set { if ( value != m_IsValidTimerId ) { m_TimerId = ""; m_IsValidTimerId = value; } }
								}

								///<summary>
								///<para> Property to get/set the Seconds attribute - accessor for (uint) Seconds</para>
								///<para> XML Instance representation: Seconds</para>
								///<para> Attribute Cardinality - 0..1 (use="optional")</para>
								///</summary>
								[AttributeInfoPrimitive("Seconds", "", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
								public uint Seconds
								{
									get { return m_Seconds; }
									set
									{
										m_Seconds = value;
										NotifyPropertyChanged("Seconds");
									}
								}

								///<summary>
								///<para> Property to get/set the TestOperator attribute - accessor for (Enumerations.TimeoutOperatorEnum) TestOperator</para>
								///<para> XML Instance representation: TestOperator</para>
								///<para> Attribute Cardinality - 0..1 (use="optional")</para>
								///</summary>
								[AttributeInfoEnum("TestOperator", "", "IsValidTestOperator", typeof(Enumerations), "TimeoutOperatorEnumFromString", "TimeoutOperatorEnumToString", null)]
								public Enumerations.TimeoutOperatorEnum TestOperator
								{
									get
									{
										if ( !m_IsValidTestOperator ) throw new LtInvalidStateException( "The Property TestOperator is not valid. Set TestOperatorValid = true" );
											return m_TestOperator;
										}
										set
										{ 
											m_TestOperator = value;
											m_IsValidTestOperator = true;
											NotifyPropertyChanged("TestOperator");
										}
									}

									public bool IsValidTestOperator
									{
										get { return m_IsValidTestOperator; }
										// A real change of the flag puts back LESS_EQUAL, the same
										// internal default Init uses.
										set { if ( value != m_IsValidTestOperator ) { m_TestOperator = Enumerations.TimeoutOperatorEnum.LESS_EQUAL; /*Using default value*/; m_IsValidTestOperator = value; } }
									}

									public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

									public override XmlObjectBase GetBase()
									{
										return this;
									}
								}

								///<summary>
								///<para>TrendResponseType LiquidTechnologies.Runtime.Net10 generated class - file: Timeout.cs</para>
								///</summary>
								[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "TrendResponseType", "http://www.zalrevel.com/Scenario", true, false, false)]
								public class TrendResponseType : XmlCommonBase
								{
									/// <summary>
									/// TrendResponseType holds a StopAllOther flag and a list of
									/// Trend children.
									/// </summary>
									protected bool m_IsValidStopAllOther;

									protected bool m_StopAllOther;

									protected XmlObjectCollection<TrendType> m_TrendCol;

									///<summary>
									///<para> Default TrendResponseType constructor </para>
									///</summary>
									public TrendResponseType()
									{
										_elementName = "TrendResponseType";
										Init();
									}

									///<summary>
									///<para> TrendResponseType constructor</para>
									///</summary>
									///<param name="elementName"> The element name to use</param>
									public TrendResponseType( string elementName )
									{
										_elementName = elementName;
										Init();
									}

									///<summary>
									///<para> Initialise the object</para>
									///</summary>
									protected override void Init()
									{
										Registration.iRegistrationIndicator = 0;	// Unregistered
										// StopAllOther starts valid as false, which matches the
										// attribute's declared default "false", so it can be read
										// on a new object.
										m_StopAllOther = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse); //Default fixing
										m_IsValidStopAllOther = true;
										// Unlike TimerVariableResponseCol, Trend allows zero
										// entries: the minimum is 0 and -1 means no upper bound.
										// An empty list therefore already meets its declared
										// cardinality.
										m_TrendCol = new XmlObjectCollection<TrendType>( "Trend", "", 0, -1, false );
									}

									///<summary>
									///<para> Return a clone of this object</para>
									///</summary>
									///<return>
									///<para> A deep copy clone of this object</para>
									///</return>
									public override object Clone()
									{
										TrendResponseType returnObj = new TrendResponseType( _elementName );
										returnObj.m_StopAllOther = m_StopAllOther;
										returnObj.m_IsValidStopAllOther = m_IsValidStopAllOther;
										// Each Trend is cloned into the new collection, so the two
										// objects never share children.
										foreach( TrendType b in m_TrendCol )
										{
											returnObj.m_TrendCol.Add((TrendType)((XmlObjectBase)b).Clone());
										}

										return returnObj;
									}

									protected override string TargetNamespace
									{
										get { return "http://www.zalrevel.com/Scenario"; }
									}

									///<summary>
									///<para> Property to get/set the StopAllOther attribute - accessor for (bool) StopAllOther</para>
									///<para> XML Instance representation: StopAllOther</para>
									///<para> Attribute Cardinality - 0..1 (use="optional" default="false")</para>
									///</summary>
									[AttributeInfoPrimitive("StopAllOther", "", "IsValidStopAllOther", Conversions.ConversionType.xsdBoolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
									public bool StopAllOther
									{
										get
										{
											if ( !m_IsValidStopAllOther ) throw new LtInvalidStateException( "The Property StopAllOther is not valid. Set StopAllOtherValid = true" );
												return m_StopAllOther;
											}
											set
											{ 
												m_IsValidStopAllOther = true;
												m_StopAllOther = value;
												NotifyPropertyChanged("StopAllOther");
											}
										}

										public bool IsValidStopAllOther
										{
											get { return m_IsValidStopAllOther; }
											// Whenever the flag really changes, the value goes
											// back to false, whatever was set before.
											set { if ( value != m_IsValidStopAllOther ) { m_StopAllOther = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse) /*Using default value*/; m_IsValidStopAllOther = value; } }
										}

										///<summary>
										///<para> Property to get/set the TrendCol map - accessor for collection. Trend</para>
										///<para> Element Definition</para>
										///<para> Cardinality - [0, -1] maxInclusive (int): 2147483647  minInclusive (int): 0, is fixed: false)</para>
										///<para> Use SequenceCollection property to access Sequence Collection </para>
										///</summary>
										[ElementInfoSeqClsCol("Trend", "", XmlElementType.None)]
										public XmlObjectCollection<TrendType> TrendCol
										{
											get { return m_TrendCol; }
										}

										public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

										public override XmlObjectBase GetBase()
										{
											return this;
										}
									}

									///<summary>
									///<para>TranslatableStringType LiquidTechnologies.Runtime.Net10 generated class - file: Timeout.cs</para>
									///</summary>
									[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "TranslatableStringType", "http://www.zalrevel.com/Scenario", true, false, false)]
									public class TranslatableStringType : XmlCommonBase
									{
										/// <summary>
										/// TranslatableStringType holds text content in
										/// _primitiveValue and an optional Lang attribute. Neither
										/// has a validity flag, and both start as "".
										/// </summary>
										protected string m_Lang;

										protected string _primitiveValue;

										///<summary>
										///<para> Default TranslatableStringType constructor </para>
										///</summary>
										public TranslatableStringType()
										{
											_elementName = "TranslatableStringType";
											Init();
										}

										///<summary>
										///<para> TranslatableStringType constructor</para>
										///</summary>
										///<param name="elementName"> The element name to use</param>
										public TranslatableStringType( string elementName )
										{
											_elementName = elementName;
											Init();
										}

										///<summary>
										///<para> Initialise the object</para>
										///</summary>
										protected override void Init()
										{
											Registration.iRegistrationIndicator = 0;	// Unregistered
											m_Lang = "";
											_primitiveValue = "";
										}

										///<summary>
										///<para> Return a clone of this object</para>
										///</summary>
										///<return>
										///<para> A deep copy clone of this object</para>
										///</return>
										public override object Clone()
										{
											// Both fields are strings copied across, so the clone
											// is independent of later assignments to this object.
											TranslatableStringType returnObj = new TranslatableStringType( _elementName );
											returnObj.m_Lang = m_Lang;
											returnObj._primitiveValue = _primitiveValue;

											return returnObj;
										}

										protected override string TargetNamespace
										{
											get { return "http://www.zalrevel.com/Scenario"; }
										}

										///<summary>
										///<para> Property to get/set the Lang attribute - accessor for (string) Lang</para>
										///<para> XML Instance representation: Lang</para>
										///<para> Attribute Cardinality - 0..1 (use="optional")</para>
										///</summary>
										[AttributeInfoPrimitive("Lang", "", Conversions.ConversionType.WsToken, null, WhitespaceUtils.WhitespaceRule.Replace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
										public string Lang
										{
											get
											{
												return m_Lang;
											}
											set
											{
												value = WhitespaceUtils.Preserve( value );
												m_Lang = value;
												NotifyPropertyChanged("Lang");
											}
										}

										///<summary>
										///<para> Get/Set the Primitive Value</para>
										///</summary>
										[PrimitiveValueInfo(Conversions.ConversionType.WsToken, null, WhitespaceUtils.WhitespaceRule.Replace, "", -1, -1, "", "", "", "", -1, -1, -1)]
										public string PrimitiveValue
										{
											get
											{
												return _primitiveValue;
											}
											set
											{
												// The element's text passes through
												// WhitespaceUtils.Preserve before it is stored, the
												// same as Lang.
												value = WhitespaceUtils.Preserve( value );
												_primitiveValue = value;
												NotifyPropertyChanged("PrimitiveValue");
											}
										}

										public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

										public override XmlObjectBase GetBase()
										{
											return this;
										}
									}
								}
