using System;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// A collection of generated objects, one element each.
	/// </summary>
	public class XmlObjectCollection<T> : LiquidTechnologies.Runtime.XmlCollection<T> where T : LiquidTechnologies.Runtime.XmlObjectBase, new()
	{
		/// <summary>
		/// All five arguments pass straight to the runtime base. minOccurs and maxOccurs are not
		/// checked here.
		/// </summary>
		public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement) :
			base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
		{
		}
	}

	/// <summary>
	/// A collection of simple-type values (string, uint, ...), one element each.
	/// </summary>
	public class XmlSimpleTypeCollection<T> : LiquidTechnologies.Runtime.XmlSimpleTypeCollectionBase<T>
	{
		/// <summary>
		/// Unlike XmlObjectCollection, this takes a conversion type, format, whitespace rule and
		/// restrictions, all passed on unchanged.
		/// </summary>
		public XmlSimpleTypeCollection(string elementName, string targetNamespace, LiquidTechnologies.Runtime.Conversions.ConversionType conversionType, int minOccurs, int maxOccurs, string format, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule whitespaceRule, LiquidTechnologies.Runtime.PrimitiveRestrictions restrictions) :
			base(elementName, targetNamespace, conversionType, minOccurs, maxOccurs, format, whitespaceRule, restrictions)
		{
		}
	}
}
