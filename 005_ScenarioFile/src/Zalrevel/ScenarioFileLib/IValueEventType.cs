/*
 * Extends the event contract with value-reporting options: a filter tag, whether a report may omit
 * the value, a simple display switch, a unit string and an unset event.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IValueEventType : XmlObjectInterface, ICloneable, IEventType, IViewItemType
    {
        string FilterTag
        {
            get;
            set;
        } 
        
        bool IsValidFilterTag
        {
            get;
            set;
        } 
        
        /// <summary>
        /// A bool setting with a bool IsValid companion gives four combinations for implementers to
        /// handle.
        /// </summary>
        bool AllowReportWithoutValue
        {
            get;
            set;
        } 
        
        bool IsValidAllowReportWithoutValue
        {
            get;
            set;
        } 
        
        bool ShowAsSimple
        {
            get;
            set;
        } 
        
        bool IsValidShowAsSimple
        {
            get;
            set;
        } 
        
        string Unit
        {
            get;
            set;
        } 
        
        bool IsValidUnit
        {
            get;
            set;
        } 
        
        /// <summary>
        /// Unlike the other options here, UnsetEvent has no IsValid partner.
        /// </summary>
        UnsetEventType UnsetEvent
        {
            get;
            set;
        }
    }
}
