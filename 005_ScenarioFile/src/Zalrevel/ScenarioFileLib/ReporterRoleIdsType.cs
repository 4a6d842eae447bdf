/*
 * Holds the list of unsigned integer ids carried by one XML element of the scenario schema. Each
 * constructor sets the element name and then calls Init, which builds an empty id collection.
 * Callers read and change that collection through ReporterRoleIdCol, and Clone copies its ids into
 * a new instance that has the same element name.
 */
using LiquidTechnologies.Runtime;
using ConversionType = LiquidTechnologies.Runtime.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule;


using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Seq, XmlObjectBase.XmlElementType.Element, "ReporterRoleIdsType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ReporterRoleIdsType : XmlCommonBase
	{
		/// <summary>
		/// Init creates this collection and nothing else assigns it, so edits made through
		/// ReporterRoleIdCol change this instance's ids directly.
		/// </summary>
		protected  XmlSimpleTypeCollection<uint> m_ReporterRoleIdCol;

		public ReporterRoleIdsType()
		{
			_elementName = "ReporterRoleIdsType";
			Init();
		}
	
		public ReporterRoleIdsType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
	    	Registration.iRegistrationIndicator = 0;
			// Each entry is converted as an unsigned int, with whitespace collapsed.
			this.m_ReporterRoleIdCol = new XmlSimpleTypeCollection<uint>("ReporterRoleId", "", ConversionType.UnsignedInt, 1, -1, null, WhitespaceRule.Collapse, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
		}

		public override object Clone()
		{
			ReporterRoleIdsType clone = new ReporterRoleIdsType(_elementName);
			// The ids are uint values, so copying each one gives the clone its own list; later
			// edits on either side do not affect the other.
			foreach (uint it in m_ReporterRoleIdCol) clone.m_ReporterRoleIdCol.Add(it); 
			return clone;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


	// Element: ReporterRoleId
		[ElementInfoSeqPrimCol("ReporterRoleId", "")]
		public XmlSimpleTypeCollection<uint> ReporterRoleIdCol
		{
			// There is no setter: callers fill and empty the existing collection and cannot swap
			// it for another.
			get
			{
				return m_ReporterRoleIdCol;
			}
		}


		public override string Namespace {
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{ return (XmlObjectBase)this;}

	}

}
