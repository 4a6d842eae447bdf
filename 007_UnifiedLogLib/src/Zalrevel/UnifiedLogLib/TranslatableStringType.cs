/*
 * TranslatableStringType models an XML element whose text content is held in PrimitiveValue and
 * which carries a single Lang attribute. Both are plain strings that start empty and have no
 * validity flag, so they can always be read, and each setter passes its input through
 * WhitespaceUtils.Preserve before storing it. Clone builds a new instance with the same element
 * name and copies both strings.
 */
namespace Zalrevel.UnifiedLogLib {
	using System;
	using LiquidTechnologies.Runtime;

	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "TranslatableStringType", "", true, false, false)]
	public class TranslatableStringType : XmlCommonBase {
		protected string m_Lang;
		protected string _primitiveValue;
		public TranslatableStringType() {
			this._elementName = "TranslatableStringType";
			this.Init();
		}
		public TranslatableStringType(string elementName) {
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			// Lang starts as an empty string rather than null, so reading it on a new instance
			// never yields null.
			this.m_Lang = "";
			this._primitiveValue = "";
		}
		public override object Clone() {
			TranslatableStringType newInst = new TranslatableStringType(this._elementName);
			newInst.m_Lang = this.m_Lang;
			newInst._primitiveValue = this._primitiveValue;
			return newInst;
		}
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Lang", "", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public string Lang {
			get {
				return this.m_Lang;
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_Lang = value;
			}
		}
		/// <summary>
		/// The PrimitiveValueInfo attribute, not an attribute name, ties this property to the
		/// element's text content.
		/// </summary>
		[LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, (long)-1, "", "", "", "", -1, (long)-1, -1)]
		public string PrimitiveValue {
			get {
				return this._primitiveValue;
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this._primitiveValue = value;
			}
		}
		
		public override string Namespace {
			get {
				return "";
			}
		}
		public override XmlObjectBase GetBase() {
			return this;
		}
	}
}
