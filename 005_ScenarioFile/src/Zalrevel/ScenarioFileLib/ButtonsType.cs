/*
 * Holds a sequence of strings stored as repeated "Text" child elements. Init creates the
 * collection once per instance, and the get-only TextCol returns that same collection, so callers
 * fill it in place. Clone builds a new object with the same element name and adds each string to
 * the copy's own collection.
 */
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>Wraps the element 'ButtonsType' in the namespace 'http://www.zalrevel.com/Scenario'.</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Particle, XmlObjectBase.XmlElementType.Class, "ButtonsType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ButtonsType : XmlCommonBase
	{
			protected XmlSimpleTypeCollection<String> m_TextCol;
			
			
		public ButtonsType() : base()
		{
			_elementName = @"ButtonsType";
			Init();
		}
			
		public ButtonsType(string elementName) : base()
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			
			Registration.iRegistrationIndicator = 0;
			
				// Built with the Preserve whitespace rule, so item text keeps its spacing. The
				// bounds 1 and -1 are passed along with the element name "Text".
				m_TextCol = new XmlSimpleTypeCollection<String>(@"Text", @"", Conversions.ConversionType.String,1,-1,null,WhitespaceUtils.WhitespaceRule.Preserve,new PrimitiveRestrictions(@"",-1,-1,"","","","",-1,-1,-1));
		}

		public override Object Clone()
		{
			ButtonsType objRes = new ButtonsType(_elementName);
			
				// Strings are immutable, so adding the same references gives an independent list:
				// changing either collection later does not affect the other.
				foreach(String objCol in m_TextCol) objRes.m_TextCol.Add(objCol);
			return objRes;
		}
		

		
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		[ElementInfoSeqPrimCol("Text", "")]
		public XmlSimpleTypeCollection<String> TextCol
		{
			get
			{
				return m_TextCol;
			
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
