/*
 * Keeps execution elements in a get-only collection, so callers edit its contents rather than
 * replace it.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IExecutionElementsType : XmlObjectInterface, ICloneable
    {
        Zalrevel.ScenarioFile.XmlObjectCollection<ExecutionElementType> ExecutionElementCol
        {
            get;
        } 
    }
}
