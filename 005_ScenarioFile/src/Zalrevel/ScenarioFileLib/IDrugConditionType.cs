/*
 * Adds a route enum id string and its IsValid flag on top of every simple condition member.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IDrugConditionType : XmlObjectInterface, ICloneable, ISimpleConditionType, IConditionType
    {
        string RouteEnumId
        {
            get;
            set;
        } 
        
        bool IsValidRouteEnumId
        {
            get;
            set;
        }
    }
}
