/*
 * Adds a translatable log message to an item that also carries every view item member.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IEventType : XmlObjectInterface, ICloneable, IViewItemType
    {
        TranslatableStringType LogMessage
        {
            get;
            set;
        } 
    }
}
