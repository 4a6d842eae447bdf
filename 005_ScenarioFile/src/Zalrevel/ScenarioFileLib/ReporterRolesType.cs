/*
 * Wraps a collection of ReporterRoleType entries, each stored under the element name ReporterRole.
 * Init creates the empty collection, and ReporterRoleCol exposes it for in-place edits. Clone
 * fills a new instance with deep copies of every role.
 */
using LiquidTechnologies.Runtime;


using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Seq, XmlObjectBase.XmlElementType.Element, "ReporterRolesType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ReporterRolesType : XmlCommonBase
	{
		/// <summary>
		/// Init creates this once; the read-only ReporterRoleCol property hands out this same
		/// instance.
		/// </summary>
		protected  XmlObjectCollection<ReporterRoleType> m_ReporterRoleCol;

		public ReporterRolesType()
		{
			_elementName = "ReporterRolesType";
			Init();
		}
	
		public ReporterRolesType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
	    	Registration.iRegistrationIndicator = 0;
			// Entries of this collection are ReporterRoleType objects under the element name
			// "ReporterRole".
			this.m_ReporterRoleCol = new XmlObjectCollection<ReporterRoleType>("ReporterRole", "", 1, -1, false);
		}

		public override object Clone()
		{
			ReporterRolesType clone = new ReporterRolesType(_elementName);
			// Each role is cloned rather than shared, so changing a role in the copy leaves the
			// source untouched.
			foreach (ReporterRoleType it in m_ReporterRoleCol) clone.m_ReporterRoleCol.Add((ReporterRoleType)it.Clone());
			return clone;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


	// Element: ReporterRole
		[ElementInfoSeqClsCol("ReporterRole", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<ReporterRoleType> ReporterRoleCol
		{
			get
			{
				return m_ReporterRoleCol;
			}
		}


		public override string Namespace {
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{ return (XmlObjectBase)this;}

	}

}
