/*
 * Holds one CTG pattern: an Id, a Type enum value, an optional Description, and two child
 * collections of phases and parameters, each mapped to XML by the attributes on its property. Both
 * constructors set the element name and then call Init, which resets every field and builds fresh
 * empty collections. Clone goes through that same constructor path, then copies the scalars and
 * clones each child. Description is guarded by IsValidDescription: setting Description marks it
 * valid, reading it while invalid throws, and changing the flag clears the text.
 */
using Zalrevel.ScenarioFileLib;
using LiquidTechnologies.Runtime;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.sSEQUENCE, XmlObjectBase.XmlElementType.ELEMENT, "CtgPatternType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class CtgPatternType : Zalrevel.ScenarioFile.XmlCommonBase 
    {
        protected string m_Id;
        protected Enumerations.CtgPatternEnum m_Type;
        protected bool m_IsValidDescription;
        protected string m_Description;
        protected  Zalrevel.ScenarioFile.XmlObjectCollection<CtgPhase> m_PhaseCol;
        protected  Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam> m_ParamCol;

        public CtgPatternType()
        {
            _elementName = "CtgPatternType";
            Init();
        }

        public CtgPatternType(string elementName)
        {
            _elementName = elementName;
            Init();
        }


        protected override void Init()
        {
            // Each Init resets the shared static registration indicator to 0, for every instance
            // created.
            global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

    
            m_Id = "";

            // Type reads as FHR until a value is assigned.
            m_Type = Enumerations.CtgPatternEnum.FHR;

            m_Description = "";
            // A new object starts with no valid description, so reading Description straight after
            // construction throws.
            m_IsValidDescription = false;


            // The two collections use the element names Phase and Param and differ in their third
            // constructor argument: 1 for phases and 0 for parameters.
            m_PhaseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgPhase>("Phase", "", 1, -1, false);
            m_ParamCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam>("Param", "", 0, -1, false);
   
        }


        public override object Clone()
        {
            // The new instance's Init gives it its own empty collections. The loops below then
            // fill them with clones, so the copy shares no child objects with this one.
            CtgPatternType clone = new CtgPatternType(_elementName);

            clone.m_Id = m_Id;
            clone.m_Type = m_Type;
            clone.m_Description = m_Description;
            clone.m_IsValidDescription = m_IsValidDescription;

            foreach (CtgPhase item in m_PhaseCol)
                clone.m_PhaseCol.Add((CtgPhase)item.Clone());
            foreach (CtgParam item in m_ParamCol)
                clone.m_ParamCol.Add((CtgParam)item.Clone());

            return clone;
        }


        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        [AttributeInfoPrimitiveAttribute("Id", "", (Conversions.ConversionType)23, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Id
		{
			get
			{
				return m_Id;
			} 
			set
			{
				// The value passes through WhitespaceUtils.Preserve before it is stored, and the
				// change notification fires on every assignment, even when the value is unchanged.
				value = WhitespaceUtils.Preserve(value);
				m_Id = value;
				NotifyPropertyChanged("Id");

			}
		}
        [AttributeInfoEnumAttribute("Type", "", typeof(Enumerations), "CtgPatternEnumFromString", "CtgPatternEnumToString", null)]
		public Enumerations.CtgPatternEnum Type
		{
			get
			{
				return m_Type;
			} 
			set
			{
				m_Type = value;
				NotifyPropertyChanged("Type");

			}
		}
        [AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", (Conversions.ConversionType)23, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Description
		{
			get
			{
				// For example, on a fresh object or after IsValidDescription is set to false, this
				// getter throws LtInvalidStateException.
				if(!m_IsValidDescription)
				    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				return m_Description;
			} 
			set
			{
				value = WhitespaceUtils.Preserve(value);
				// Any assignment makes the description valid, so assigning "" gives a valid empty
				// description.
				m_IsValidDescription = true;
				m_Description = value;
				NotifyPropertyChanged("Description");

			}
		}
		public bool IsValidDescription
		{
			get
			{ 
				return m_IsValidDescription;
			}
			set
			{
				// Only a real change clears the text. Going from true to false drops the stored
				// description, going from false to true yields a valid "", and setting the current
				// value keeps the text. No change notification is raised here.
				if(value != m_IsValidDescription)
				{
					m_Description = ""; 
					m_IsValidDescription = value;
				}
			}
		}

		 [ElementInfoSeqClsCol("Phase", "", XmlObjectBase.XmlElementType.ELEMENT)]
         public   Zalrevel.ScenarioFile.XmlObjectCollection<CtgPhase> PhaseCol
         {
              get
              {
                   // The collection is returned by reference and has no setter, so callers add and
                   // remove phases directly on it.
                   return m_PhaseCol;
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
        public override XmlObjectBase GetBase() { return this; } 
    }
}
