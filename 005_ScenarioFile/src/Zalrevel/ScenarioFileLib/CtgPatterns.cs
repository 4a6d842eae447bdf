/*
 * Wraps a list of "Pattern" elements of CtgPatternType in one XmlObjectCollection that is created
 * in Init and exposed without a setter. Clone copies each pattern into the clone's own collection,
 * keeping their order.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;



namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Maps the class to element name "CtgPatterns" in the scenario namespace.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Class, "CtgPatterns", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class CtgPatterns : XmlCommonBase
    {
        
        
        public CtgPatterns()
        {
            this._elementName = "CtgPatterns";
            this.Init();
        }
        
        public CtgPatterns(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Creates the collection with element name "Pattern" and count arguments 0 and -1, so a
        /// new object starts with no patterns.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
			// Create a new XmlObjectCollection with element info
            this.m_PatternCol = new XmlObjectCollection<CtgPatternType>("Pattern", "", 0, -1, false);
        }
        
        
        /// <summary>
        /// Each pattern is cloned on its own, so changing a pattern in the copy leaves the original
        /// unchanged.
        /// </summary>
        public override object Clone()
        {
            CtgPatterns clone = new CtgPatterns(this._elementName);
			// Clone all other elements
			// Loop and clone content of m_PatternCol
            foreach (CtgPatternType oItem in this.m_PatternCol)
            {
                (clone.m_PatternCol).Add(((CtgPatternType)(oItem).Clone()));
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
        
        protected XmlObjectCollection<CtgPatternType> m_PatternCol;
        
        /// <summary>
        /// Read-only access to the live collection; patterns are added or removed on it directly.
        /// </summary>
        [
            ElementInfoSeqClsColAttribute("Pattern", "", XmlObjectBase.XmlElementType.Class)]
        public XmlObjectCollection<CtgPatternType> PatternCol
        {
            get
            {
                return this.m_PatternCol;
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
