/*
 * Holds one scenario condition: a Transition enum and a NextExecutionElementStorageId number as
 * optional attributes with validity flags, plus optional Description and Response child elements.
 * Both attributes start valid with defaults (NONE and 0), so a new condition can be read without
 * assigning anything. Clone gives a deep copy whose children are cloned and whose scalars and
 * flags are copied.
 */
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;



namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Maps the class to element name "ConditionType" in the scenario namespace, and implements
    /// IConditionType.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Class, "ConditionType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class ConditionType : XmlCommonBase, IConditionType
    {
        
        
        /// <summary>
        /// Both constructors set the element name and then run Init.
        /// </summary>
        public ConditionType()
        {
            this._elementName = "ConditionType";
            this.Init();
        }
        
        public ConditionType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Unlike most optional attributes, both attributes here start valid with their schema
        /// defaults, and both child elements start null.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
			// Set direct member to avoid notifying 
            this.m_Transition = Enumerations.TransitionEnum.NONE;
            this.m_IsValidTransition = true;
			// Set direct member to avoid notifying 
            this.m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.CollapseToSingle);
            this.m_IsValidNextExecutionElementStorageId = true;
			// Set direct member to avoid notifying 
            this.m_Description = null;
			// Set direct member to avoid notifying 
            this.m_Response = null;
        }
        
        /// <summary>
        /// Deep copy. A null child stays null; otherwise each child is copied through its own
        /// Clone, so nothing is shared with the original.
        /// </summary>
        public override object Clone()
        {
            ConditionType clone = new ConditionType(this._elementName);
		// Set direct member to avoid notifying 
            clone.m_Transition = this.m_Transition;
            clone.m_IsValidTransition = this.m_IsValidTransition;
		// Set direct member to avoid notifying 
            clone.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
            clone.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;
		// Set direct member to avoid notifying 
            clone.m_Description = null;
            if ((this.m_Description != null))
            {
                clone.m_Description = ((TranslatableStringType)(this.m_Description).Clone());
            }
		// Set direct member to avoid notifying 
            clone.m_Response = null;
            if ((this.m_Response != null))
            {
                clone.m_Response = ((ResponseGroupType)(this.m_Response).Clone());
            }
            return clone;
        }
        
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        protected Enumerations.TransitionEnum m_Transition;
        
        protected bool m_IsValidTransition;
        
        protected bool m_IsValidNextExecutionElementStorageId;
        
        protected uint m_NextExecutionElementStorageId;
        
        protected TranslatableStringType m_Description;
        
        protected ResponseGroupType m_Response;
        
        /// <summary>
        /// Optional enum attribute with default "NONE". The getter throws only after
        /// IsValidTransition has been set to false.
        /// </summary>
        [
    AttributeInfoEnumAttribute("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
        public Enumerations.TransitionEnum Transition
        {
            get
            {
                if ((!this.m_IsValidTransition))
                {
                    throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
                }
                return this.m_Transition;
            }
            set
            {
                // Assigning any value, NONE included, marks Transition as valid again.
                this.m_Transition = value;
                this.m_IsValidTransition = true;
                this.NotifyPropertyChanged("Transition");
            }
        }
        
        public bool IsValidTransition
        {
            get
            {
                return this.m_IsValidTransition;
            }
            // Acts only on a real change and resets Transition to NONE. Example: after Transition
            // is set to some other value, IsValidTransition = false and then true gives NONE.
            set
            {
                if ((value != this.m_IsValidTransition))
                {
                    // Set direct member to avoid notifying 
                    this.m_Transition = Enumerations.TransitionEnum.NONE;
                    this.m_IsValidTransition = value;
                }
            }
        }

        /// <summary>
        /// Optional unsigned id with default 0; any uint can be assigned and marks it valid.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.DtUi4, null, WhitespaceUtils.WhitespaceRule.CollapseToSingle, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
        public uint NextExecutionElementStorageId
        {
            get
            {
                if ((!this.m_IsValidNextExecutionElementStorageId))
                {
                    throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
                }
                return this.m_NextExecutionElementStorageId;
            }
            set
            {
                this.m_IsValidNextExecutionElementStorageId = true;
                this.m_NextExecutionElementStorageId = value;
                this.NotifyPropertyChanged("NextExecutionElementStorageId");
            }
        }
        
        public bool IsValidNextExecutionElementStorageId
        {
            get
            {
                return this.m_IsValidNextExecutionElementStorageId;
            }
            set
            {
                // A change of flag restores the parsed "0" default, so the earlier id is lost.
                if ((value != this.m_IsValidNextExecutionElementStorageId))
                {
                    // Set direct member to avoid notifying 
                    this.m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.CollapseToSingle);
                    this.m_IsValidNextExecutionElementStorageId = value;
                }
            }
        }

        /// <summary>
        /// Optional translatable description; assigning null removes it, and any other value is
        /// renamed "Description" before it is stored.
        /// </summary>
        [
            ElementInfoSeqClsOptAttribute("Description", "", XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
        public TranslatableStringType Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                if ((value == null))
                {
                    this.m_Description = null;
                }
                else
                {
                    this.SetElementName(value, "Description");
                    this.m_Description = value;
                }
                this.NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Optional response group; a non-null value gets the element name "Response".
        /// </summary>
        [
            ElementInfoSeqClsOptAttribute("Response", "", XmlObjectBase.XmlElementType.Class, typeof(ResponseGroupType))]
        public ResponseGroupType Response
        {
            get
            {
                return this.m_Response;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                if ((value == null))
                {
                    this.m_Response = null;
                }
                else
                {
                    this.SetElementName(value, "Response");
                    this.m_Response = value;
                }
                this.NotifyPropertyChanged("Response");
            }
        }


        
        /// <summary>
        /// Returns the same URI as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Returns the object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
