using System;
using LiquidTechnologies.Runtime;
using System.Diagnostics.CodeAnalysis;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// XmlObjectInfo Attribute for clase ZalrevelEquipmentType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "ZalrevelEquipmentType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class ZalrevelEquipmentType : XmlCommonBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ZalrevelEquipmentType ()
			{
            _elementName = "ZalrevelEquipmentType";
			Init();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">string</param>

        public ZalrevelEquipmentType (string elementName)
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
			// Items use the scenario namespace, which must agree with ElementInfoSeqPrimCol on the
			// property. The lower count bound passed is 0, against 1 for keywords. Whitespace
			// inside each item is kept as given.
			m_ZalrevelEquipmentNeededCol = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("ZalrevelEquipmentNeeded" , "http://www.zalrevel.com/Scenario" , Conversions.ConversionType.xsd_string,0,-1 , null,WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("",-1 , -1 , "" , "" , "" , "" , -1 ,-1 ,-1 ));
		}
		
        /// <summary>
        /// Deep clone method
        /// </summary>
        public override object Clone()
        {
            ZalrevelEquipmentType clone = new ZalrevelEquipmentType(_elementName);
            // Items are added to the fresh collection that Init made, so the copy has its own
            // list.
            foreach (string item in m_ZalrevelEquipmentNeededCol)
                clone.m_ZalrevelEquipmentNeededCol.Add(item);
            return clone;
        }
        /// <summary>
        /// Target namespace URL
        /// </summary>
        protected override string TargetNamespace { get{return "http://www.zalrevel.com/Scenario";}}
        #region ZalrevelEquipmentNeededCol
        /// <summary>
        /// Collection for primitive-type elements 
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqPrimCol("ZalrevelEquipmentNeeded", "http://www.zalrevel.com/Scenario")]
		public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> ZalrevelEquipmentNeededCol
		{
			// There is no setter: the collection is created once in Init and changed in place.
			get { return m_ZalrevelEquipmentNeededCol; }
		}
        #endregion

        #region Member Fields
		/// <summary>
		///ZalrevelEquipmentNeeded
		/// </summary>		
		 protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_ZalrevelEquipmentNeededCol;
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
