/*
 * Holds a list of CategoryType objects that appear as repeated "Category" child elements. Init
 * creates the list once per instance and CategoryCol returns it without a setter, so callers add
 * and remove items on that list directly. Clone copies the element name and clones each category,
 * so the copy shares no category objects with the source.
 */
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>Wraps the element 'CategoriesType' in the namespace 'http://www.zalrevel.com/Scenario'.</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Particle, XmlObjectBase.XmlElementType.Class, "CategoriesType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class CategoriesType : XmlCommonBase
	{
			protected XmlObjectCollection<CategoryType> m_CategoryCol;
			
			
		public CategoriesType() : base()
		{
			_elementName = @"CategoriesType";
			Init();
		}
			
		public CategoriesType(string elementName) : base()
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			
			Registration.iRegistrationIndicator = 0;
			
				// The arguments 1 and -1 are passed with the element name "Category", and false is
				// passed as the last flag.
				m_CategoryCol = new XmlObjectCollection<CategoryType>(@"Category", @"", 1, -1, false);
		}

		public override Object Clone()
		{
			CategoriesType objRes = new CategoriesType(_elementName);
			
				// Each category is cloned rather than shared, so edits to a category in the copy
				// leave the original unchanged.
				foreach(CategoryType objCol in m_CategoryCol) objRes.m_CategoryCol.Add((CategoryType)objCol.Clone());
			return objRes;
		}
		

		
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		[ElementInfoSeqClsCol("Category", "", XmlObjectBase.XmlElementType.Class)]
		public XmlObjectCollection<CategoryType> CategoryCol
		{
			get
			{
				return m_CategoryCol;
			}
		}






		
		public override string Namespace
		{
			get
			{
				return @"http://www.zalrevel.com/Scenario";
			}
		}
		
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
	}
}
