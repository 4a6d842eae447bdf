/*
 * Wraps a list of condition elements named "Condition" in one XmlObjectCollection of
 * AnyConditionType. The collection is created in Init and exposed read-only, and Clone fills the
 * clone's own collection with cloned items in the same order.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;


namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Maps the class to element name "ConditionsType" in the scenario namespace.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Class, "ConditionsType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class ConditionsType : XmlCommonBase
    {
        
        
        public ConditionsType()
        {
            this._elementName = "ConditionsType";
            this.Init();
        }
        
        public ConditionsType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Creates the collection with element name "Condition", an empty namespace and count
        /// arguments 1 and -1. Compare CtgPatterns, which passes 0.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
			// Create a new XmlObjectCollection with element info
            this.m_ConditionCol = new XmlObjectCollection<AnyConditionType>("Condition", "", 1, -1, false);
        }
        
        
        /// <summary>
        /// Items are cloned one by one into the collection made by the clone's own Init, so the two
        /// lists share no items.
        /// </summary>
        public override object Clone()
        {
            ConditionsType clone = new ConditionsType(this._elementName);
			// Clone all other elements
			// Loop and clone content of m_ConditionCol
            foreach (AnyConditionType oItem in this.m_ConditionCol)
            {
                (clone.m_ConditionCol).Add(((AnyConditionType)(oItem).Clone()));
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
        
        protected XmlObjectCollection<AnyConditionType> m_ConditionCol;
        
        /// <summary>
        /// There is no setter. Callers add and remove conditions on this collection in place, and
        /// it is the same instance for the object's lifetime.
        /// </summary>
        [
            ElementInfoSeqClsColAttribute("Condition", "", XmlObjectBase.XmlElementType.Class)]
        public XmlObjectCollection<AnyConditionType> ConditionCol
        {
            get
            {
                return this.m_ConditionCol;
            }
        }


        
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
