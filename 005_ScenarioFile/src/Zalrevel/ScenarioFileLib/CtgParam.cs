/*
 * Represents a parameter element: an Id attribute plus the element's text content, both plain
 * strings whose whitespace is kept as given. Both start as "" in Init, and Clone copies both into
 * a new object with the same element name.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Maps the class to element name "CtgParam" in the scenario namespace.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Class, "CtgParam", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class CtgParam : XmlCommonBase
    {

        
        public CtgParam()
        {
            this._elementName = "CtgParam";
            this.Init();
        }
        
        public CtgParam(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Sets both the Id attribute and the text content to "", so neither property ever starts
        /// null.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
			// Set direct member to avoid notifying 
            this.m_Id = "";
			// Set direct member to avoid notifying 
            this._primitiveValue = "";
        }
        
        /// <summary>
        /// Copies the two strings; since there are no child objects, the copy fully matches the
        /// original.
        /// </summary>
        public override object Clone()
        {
            CtgParam clone = new CtgParam(this._elementName);
		// Set direct member to avoid notifying 
            clone.m_Id = this.m_Id;
		// Set direct member to avoid notifying 
            clone._primitiveValue = this._primitiveValue;
            return clone;
        }
        
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        protected string m_Id;

        /// <summary>
        /// Holds the element's own text content, described by PrimitiveValueInfoAttribute rather
        /// than by an attribute or child element.
        /// </summary>
        protected string _primitiveValue;

        /// <summary>
        /// Id has no validity flag and can always be read; its attribute info passes an empty
        /// namespace.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("Id", "", Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                value = WhitespaceUtils.Preserve(value);
                this.m_Id = value;
                this.NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Text content of the element. The setter runs the value through WhitespaceUtils.Preserve
        /// and then notifies listeners.
        /// </summary>
        [
            PrimitiveValueInfoAttribute(Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
        public string PrimitiveValue
        {
            get
            {
                return this._primitiveValue;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this._primitiveValue = value;
                this.NotifyPropertyChanged("PrimitiveValue");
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
