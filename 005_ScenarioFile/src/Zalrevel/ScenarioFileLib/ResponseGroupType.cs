/*
 * Pairs an optional InstantTrendType Trend with an optional ResponsesType Responses; Init leaves
 * both null, which means absent. Each setter clears the field on null; otherwise it renames the
 * object to its slot's element name and stores it, and in both cases it then raises a change
 * notification. Clone deep-copies whichever children are present.
 */
using LiquidTechnologies.Runtime;


using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Seq, XmlObjectBase.XmlElementType.Element, "ResponseGroupType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ResponseGroupType : XmlCommonBase
	{
		protected InstantTrendType m_Trend;
		protected ResponsesType m_Responses;

		public ResponseGroupType()
		{
			_elementName = "ResponseGroupType";
			Init();
		}
	
		public ResponseGroupType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
	    	Registration.iRegistrationIndicator = 0;
			// Both children are optional, so a new group has neither a Trend nor Responses.
			this.m_Trend = null;
			this.m_Responses = null;
		}

		public override object Clone()
		{
			ResponseGroupType clone = new ResponseGroupType(_elementName);
			clone.m_Trend = null;
			// A present Trend is cloned, not shared; if it is absent, the clone's field stays
			// null.
			if (m_Trend != null) clone.m_Trend = (InstantTrendType)m_Trend.Clone();
			clone.m_Responses = null;
			if (m_Responses != null) clone.m_Responses = (ResponsesType)m_Responses.Clone();
			return clone;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


	// Element: Trend

		[ElementInfoSeqClsOpt("Trend", "", XmlObjectBase.XmlElementType.Element, typeof(InstantTrendType))]
		public InstantTrendType Trend
		{
			get
			{
				return this.m_Trend;
			} 
			set
			{
				// Assigning null removes the Trend element; any other value is renamed to "Trend"
				// and kept.
				if (value == null) this.m_Trend = null;
				else
				{
					SetElementName(value, "Trend");
					this.m_Trend = value;
				}
				
				NotifyPropertyChanged("Trend");
			}
		}


	// Element: Responses

		[ElementInfoSeqClsOpt("Responses", "", XmlObjectBase.XmlElementType.Element, typeof(ResponsesType))]
		public ResponsesType Responses
		{
			get
			{
				return this.m_Responses;
			} 
			set
			{
				// Assigning null removes the Responses element; any other value is renamed to
				// "Responses" and kept.
				if (value == null) this.m_Responses = null;
				else
				{
					SetElementName(value, "Responses");
					this.m_Responses = value;
				}
				
				NotifyPropertyChanged("Responses");
			}
		}


		public override string Namespace {
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{ return (XmlObjectBase)this;}

	}

}
