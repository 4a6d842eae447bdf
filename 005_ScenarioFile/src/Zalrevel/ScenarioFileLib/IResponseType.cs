/*
 * Describes a response by an unsigned delay in whole seconds, paired with its own IsValid flag.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IResponseType : XmlObjectInterface, ICloneable
    {
        uint Delay_Seconds
        {
            get;
            set;
        } 
        
        bool IsValidDelay_Seconds
        {
            get;
            set;
        }
    }
}
