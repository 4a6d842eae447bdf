/*
 * Describes a condition in the scenario XML model: which transition to take, the storage id of the
 * next execution element, a translatable description, and a response group. Implementers must also
 * supply cloning.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IConditionType : XmlObjectInterface, ICloneable
    {
        Enumerations.TransitionEnum Transition
        {
            get;
            set;
        } 
        
        bool IsValidTransition
        {
            get;
            set;
        } 
        
        /// <summary>
        /// Unsigned, so the storage id cannot be negative; its IsValid companion is a separate
        /// property set alongside it.
        /// </summary>
        uint NextExecutionElementStorageId
        {
            get;
            set;
        } 
        
        bool IsValidNextExecutionElementStorageId
        {
            get;
            set;
        } 
        
        TranslatableStringType Description
        {
            get;
            set;
        } 
        
        ResponseGroupType Response
        {
            get;
            set;
        } 
    }
}
