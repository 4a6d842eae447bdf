/*
 * Represents an AND of two conditions as one XML element that also implements IConditionType. It
 * carries two XML attributes, Transition and NextExecutionElementStorageId, each with an IsValid
 * flag. It also has two optional child elements, Description and Response, and two operands,
 * LeftTerm and RightTerm, held as AnyConditionType objects. Init makes both attributes present
 * with defaults of NONE and 0, leaves the optional children null, and creates operands named
 * LeftTerm and RightTerm. Clone copies the attributes and clones every non-null child, so the copy
 * shares no child object with the original.
 */
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, "AndConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
	public class AndConditionType : Zalrevel.ScenarioFile.XmlCommonBase, ScenarioFileLib.IConditionType
	{
		#region declarations

		protected Enumerations.TransitionEnum m_Transition;
		/// <summary>
		/// Unlike the optional values in AlarmType, these flags start true in Init, so both
		/// attributes are readable on a new object.
		/// </summary>
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		protected ScenarioFileLib.TranslatableStringType m_Description;
		protected ScenarioFileLib.ResponseGroupType m_Response;
		protected ScenarioFileLib.AnyConditionType m_LeftTerm;
		protected ScenarioFileLib.AnyConditionType m_RightTerm;

		#endregion
		#region constructors

		public AndConditionType()
		{
			_elementName = "AndConditionType";

			Init();
		}
		
		public AndConditionType(string elementName)
		{
			_elementName = elementName;

			Init();
		}
        #endregion
        
        #region methods
	
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_Transition	= Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true;
			// ui4FromString parses "0" with the Collapse rule, giving 0. The same call runs when
			// the flag is reset, so 0 is the value a reset attribute falls back to.
			m_NextExecutionElementStorageId	= LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNextExecutionElementStorageId = true;
			m_Description	= null;
			m_Response	= null;
			// The operands are created with their element names already set, so LeftTerm and
			// RightTerm are non-null on a new object and can be filled in without assigning new
			// ones.
			m_LeftTerm	= new AnyConditionType("LeftTerm");
			m_RightTerm	= new AnyConditionType("RightTerm");
			
		}

		public override object Clone()
		{
			AndConditionType returnValue = new AndConditionType(_elementName);

			returnValue.m_Transition = m_Transition;
			returnValue.m_IsValidTransition = m_IsValidTransition;
			returnValue.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
			returnValue.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
			returnValue.m_Description = null; if (m_Description != null) returnValue.m_Description = (TranslatableStringType)m_Description.Clone();
			returnValue.m_Response = null; if (m_Response != null) returnValue.m_Response = (ResponseGroupType)m_Response.Clone();
			// Each operand is cloned in turn, so a nested condition tree is copied as deeply as
			// each child's own Clone goes.
			returnValue.m_LeftTerm = null; if (m_LeftTerm != null) returnValue.m_LeftTerm = (AnyConditionType)m_LeftTerm.Clone();
			returnValue.m_RightTerm = null; if (m_RightTerm != null) returnValue.m_RightTerm = (AnyConditionType)m_RightTerm.Clone();

			return returnValue;
		}
		
		#endregion
		#region Namespace Info

		/// <summary>Returns the Namespace for the element - the value is computed based on the options being used</summary>
		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}
		
		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		#endregion
		#region Properties
		/// <summary>
		/// Maintains the storage for the Transition property
		/// <para>Type: ScenarioFileLib.Enumerations.TransitionEnum</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition
		{
			get 
			{
				if (!m_IsValidTransition)  throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true"); 
				return (m_Transition);
			}
			set 
			{ 
				// Assigning any value, NONE included, marks the attribute present again after
				// IsValidTransition was turned off.
				m_Transition = value;
				m_IsValidTransition = true;
				NotifyPropertyChanged("Transition"); 
			}
		}
		
		public bool IsValidTransition
		{
			get 
			{
				return m_IsValidTransition;
			}
			set
			{
				 // Only a change of the flag has an effect, and either way Transition returns to
				 // NONE. Example: IsValidTransition = false makes the getter throw, and setting
				 // the flag back to true yields NONE, not the earlier value.
				 if (!value.Equals(m_IsValidTransition))
				 {
					 m_Transition = Enumerations.TransitionEnum.NONE;
					 m_IsValidTransition = value;
				 }
			}
		}
		
		/// <summary>
		/// Maintains the storage for the NextExecutionElementStorageId property
		/// <para>Type: LiquidTechnologies.Runtime.XmlUInt</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", LiquidTechnologies.Runtime.Conversions.ConversionType.@UInt, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
		public uint NextExecutionElementStorageId
		{
			get 
			{
				if (!m_IsValidNextExecutionElementStorageId)  throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true"); 
				return (m_NextExecutionElementStorageId);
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
			get 
			{
				return m_IsValidNextExecutionElementStorageId;
			}
			set
			{
				 if (!value.Equals(m_IsValidNextExecutionElementStorageId))
				 {
					 // Resets the id to 0 whenever the flag changes, matching the default used in
					 // Init and in the attribute.
					 m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
					 m_IsValidNextExecutionElementStorageId = value;
				 }
			}
		}
		
		/// <summary>
		/// Maintains the storage for the Description property
		/// <para>Type: ScenarioFileLib.TranslatableStringType</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Description", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, typeof(Zalrevel.ScenarioFileLib.TranslatableStringType))]

		public TranslatableStringType Description
		{
			get 
			{
				return (m_Description);
			}
			set 
			{ 
				// Null removes the optional Description. A non-null value gets the tag
				// "Description" through SetElementName and is stored by reference.
				if (value == null) m_Description = null; else { this.SetElementName(value, "Description"); m_Description = value; }
				NotifyPropertyChanged("Description"); 
			}
		}
		
		/// <summary>
		/// Maintains the storage for the Response property
		/// <para>Type: ScenarioFileLib.ResponseGroupType</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Response", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, typeof(Zalrevel.ScenarioFileLib.ResponseGroupType))]

		public ResponseGroupType Response
		{
			get 
			{
				return (m_Response);
			}
			set 
			{ 
				if (value == null) m_Response = null; else { this.SetElementName(value, "Response"); m_Response = value; }
				NotifyPropertyChanged("Response"); 
			}
		}
		
		/// <summary>
		/// Maintains the storage for the LeftTerm property
		/// <para>Type: ScenarioFileLib.AnyConditionType</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsMnd("LeftTerm", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, typeof(Zalrevel.ScenarioFileLib.AnyConditionType), false)]

		public AnyConditionType LeftTerm
		{
			get 
			{
				return (m_LeftTerm);
			}
			set 
			{ 
				// The value is passed to Throw_IfPropertyIsNull first. SetElementName is only
				// called for a non-null value, and the object is stored by reference.
				Throw_IfPropertyIsNull(value, "LeftTerm");
				if (value != null) this.SetElementName(value, "LeftTerm");  
				m_LeftTerm = value; 
				NotifyPropertyChanged("LeftTerm"); 
			}
		}
		
		/// <summary>
		/// Maintains the storage for the RightTerm property
		/// <para>Type: ScenarioFileLib.AnyConditionType</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsMnd("RightTerm", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, typeof(Zalrevel.ScenarioFileLib.AnyConditionType), false)]

		public AnyConditionType RightTerm
		{
			get 
			{
				return (m_RightTerm);
			}
			set 
			{ 
				// Follows the same steps as LeftTerm, using the tag "RightTerm".
				Throw_IfPropertyIsNull(value, "RightTerm");
				if (value != null) this.SetElementName(value, "RightTerm");  
				m_RightTerm = value; 
				NotifyPropertyChanged("RightTerm"); 
			}
		}
		#endregion
		#region GetBase
		public override XmlObjectBase GetBase()
		{
			 return (this);
		}
		#endregion
	}
}
