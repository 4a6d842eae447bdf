/*
 * Holds one phase of a pattern: a minimum duration, a maximum duration and a collection of
 * parameters, serialised through the same attribute mapping. The constructors set the element name
 * and call Init, which zeroes both durations and creates an empty parameter collection. Clone
 * builds a new instance through that path, copies the durations and clones each parameter.
 */
using Zalrevel.ScenarioFileLib;
using LiquidTechnologies.Runtime;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.sSEQUENCE, XmlObjectBase.XmlElementType.ELEMENT, "CtgPhase", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class CtgPhase : Zalrevel.ScenarioFile.XmlCommonBase 
    {
        protected int m_MinDuration;
        protected int m_MaxDuration;
        protected  Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam> m_ParamCol;

        public CtgPhase()
        {
            _elementName = "CtgPhase";
            Init();
        }

        public CtgPhase(string elementName)
        {
            _elementName = elementName;
            Init();
        }


        protected override void Init()
        {
            // This resets the same shared static indicator as the pattern's Init does.
            global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

    
            // Both durations default to 0. Nothing here checks that MinDuration does not exceed
            // MaxDuration.
            m_MinDuration = 0;

            m_MaxDuration = 0;

            // This third argument is 1, whereas the pattern's own Param collection passes 0.
            m_ParamCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam>("Param", "", 1, -1, false);
   
        }


        public override object Clone()
        {
            CtgPhase clone = new CtgPhase(_elementName);

            clone.m_MinDuration = m_MinDuration;
            clone.m_MaxDuration = m_MaxDuration;

            // Each parameter is cloned, so later edits to the copy leave this phase's children
            // untouched.
            foreach (CtgParam item in m_ParamCol)
                clone.m_ParamCol.Add((CtgParam)item.Clone());

            return clone;
        }


        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        [AttributeInfoPrimitiveAttribute("MinDuration", "", (Conversions.ConversionType)5, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public int MinDuration
		{
			get
			{
				return m_MinDuration;
			} 
			set
			{
				// Any int is accepted, negatives included, and the notification fires afterwards.
				m_MinDuration = value;
				NotifyPropertyChanged("MinDuration");

			}
		}
        [AttributeInfoPrimitiveAttribute("MaxDuration", "", (Conversions.ConversionType)5, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public int MaxDuration
		{
			get
			{
				return m_MaxDuration;
			} 
			set
			{
				m_MaxDuration = value;
				NotifyPropertyChanged("MaxDuration");

			}
		}

		 [ElementInfoSeqClsCol("Param", "", XmlObjectBase.XmlElementType.ELEMENT)]
         public   Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam> ParamCol
         {
              get
              {
                   return m_ParamCol;
              }
         }
        public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
        /// <summary>
        /// GetBase returns this same object.
        /// </summary>
        public override XmlObjectBase GetBase() { return this; } 
    }
}
