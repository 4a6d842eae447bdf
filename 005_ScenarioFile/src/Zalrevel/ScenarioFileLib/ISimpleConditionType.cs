/*
 * Extends the condition contract with the id of the item to test and a TrueWhen rule. It also adds
 * timing: how long the test must hold, a timeout with its kind, and a timer id.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface ISimpleConditionType : XmlObjectInterface, ICloneable, IConditionType
    {
        string IdToTest
        {
            get;
            set;
        } 
        
        Enumerations.TrueWhenEnum TrueWhen
        {
            get;
            set;
        } 
        
        /// <summary>
        /// Unsigned whole seconds, so zero is the smallest hold time it can express.
        /// </summary>
        uint MustBeTrueFor_Seconds
        {
            get;
            set;
        } 
        
        bool IsValidMustBeTrueFor_Seconds
        {
            get;
            set;
        } 
        
        /// <summary>
        /// The timeout length is kept apart from TypeOfTimeout, and each has its own IsValid flag.
        /// </summary>
        uint Timeout_Seconds
        {
            get;
            set;
        } 
        
        bool IsValidTimeout_Seconds
        {
            get;
            set;
        } 
        
        Enumerations.TimeoutEnum TypeOfTimeout
        {
            get;
            set;
        } 
        
        bool IsValidTypeOfTimeout
        {
            get;
            set;
        } 
        
        string TimerId
        {
            get;
            set;
        } 
        
        bool IsValidTimerId
        {
            get;
            set;
        }
    }
}
