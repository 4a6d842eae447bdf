/*
 * Represents one element with Name and Value attributes, both plain strings that start as "" and
 * have no validity flags, so their getters never throw. Clone returns a new object under the same
 * element name with both strings copied.
 */
using System;

using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.XPath;
using LiquidTechnologies.Runtime.Net10;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Root, XmlObjectBase.XmlElementType.Regular, "NameValueType")]
	public class NameValueType : XmlCommonBase
	{

		#region Protected Members

		protected string m_Name;
		protected string m_Value;
		

		#endregion

		#region Construction

		public NameValueType() 
		{
			_elementName = "NameValueType";
			Init();
		}

		/// <summary>
		/// Lets a parent such as NameValuesType use this type under its own element name.
		/// </summary>
		public NameValueType(string elementName)
		{
            _elementName = elementName;
            Init();
		}

		protected override void Init()
		{
            Registration.iRegistrationIndicator= 0;
      m_Name = "";
      m_Value = "";
		
		}

		public override object Clone()
		{
			NameValueType oTypedElement = new NameValueType(this._elementName);

            oTypedElement.m_Name = this.m_Name;
            oTypedElement.m_Value = this.m_Value;

      return oTypedElement;

		}

		#endregion

		#region Implementation

		protected override string TargetNamespace
		{
			get { return ""; }
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Name and Value are attributes, not child elements, and both keep their whitespace as
		/// given.
		/// </summary>
		[AttributeInfoPrimitive("Name", "", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Name
		{
			get { return m_Name; }
			set { value = WhitespaceUtils.Preserve(value);
                m_Name = value; }
		}

		[AttributeInfoPrimitive("Value", "", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Value
		{
			get { return m_Value; }
			set { value = WhitespaceUtils.Preserve(value);
                m_Value = value; }
		}
		

		public override string Namespace
		{
			get { return ""; }
		}

    public override XmlObjectBase GetBase()
    {
      return this;
    }
		#endregion
	}
}
