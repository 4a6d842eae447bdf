using System;
using LiquidTechnologies.Runtime;
using System.Diagnostics.CodeAnalysis;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// XmlObjectInfo Attribute for clase KeywordsType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "KeywordsType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class KeywordsType : XmlCommonBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public KeywordsType ()
			{
            _elementName = "KeywordsType";
			Init();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">string</param>

        public KeywordsType (string elementName)
           {
            _elementName = elementName;
			Init();
        }
		
        /// <summary>
        /// Field and sub object inialization
        /// </summary>
		protected override void Init()
		{
         	Registration.iRegistrationIndicator = 0;
			// Every instance gets its own collection here, so KeywordCol is never null. Keyword
			// items are written with an empty namespace, as the ElementInfoSeqPrimCol attribute
			// also declares. The lower count bound passed is 1, against 0 for equipment entries.
			m_KeywordCol = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("Keyword" , "" , Conversions.ConversionType.xsd_string,1,-1 , null,WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("",-1 , -1 , "" , "" , "" , "" , -1 ,-1 ,-1 ));
		}
		
        /// <summary>
        /// Deep clone method
        /// </summary>
        public override object Clone()
        {
            KeywordsType clone = new KeywordsType(_elementName);
            // Items are added to the fresh collection that Init made, so the original and the copy
            // never share a list. The strings themselves are immutable.
            foreach (string item in m_KeywordCol)
                clone.m_KeywordCol.Add(item);
            return clone;
        }
        /// <summary>
        /// Target namespace URL
        /// </summary>
        protected override string TargetNamespace { get{return "http://www.zalrevel.com/Scenario";}}
        #region KeywordCol
        /// <summary>
        /// Collection for primitive-type elements 
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqPrimCol("Keyword", "")]
		public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> KeywordCol
		{
			// There is no setter, so callers change the contents in place.
			get { return m_KeywordCol; }
		}
        #endregion

        #region Member Fields
		/// <summary>
		///KeywordCol
		/// </summary>		
		 protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_KeywordCol;
        #endregion
		
        #region XmlNamespace implementation
        /// <summary>
        /// Unique namespace name "http://www.zalrevel.com/Scenario"
        /// </summary>
        public override string Namespace
        {
            get
            {
                // Must match TargetNamespace and the XmlObjectInfo attribute.
                return "http://www.zalrevel.com/Scenario";
            }
        }

		/// <summary>
        /// Returns the XmlObjectBase instance for this XmlCommonBase derived object.
        /// </summary>      
        public override XmlObjectBase GetBase()
        {
            return this;
        }
        #endregion
    }
}
