/*
 * ValueTimeType models an element carrying two numeric attributes, V as a double and T as an int,
 * with no element text and no validity flags. Both start at 0, are always readable and are stored
 * exactly as assigned. Clone copies the pair into a new instance with the same element name.
 */
namespace Zalrevel.UnifiedLogLib {
	using System;
	using LiquidTechnologies.Runtime;

	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "ValueTimeType", "", true, false, false)]
	public class ValueTimeType : XmlCommonBase {
		protected double m_V;
		protected int m_T;
		public ValueTimeType() {
			this._elementName = "ValueTimeType";
			this.Init();
		}
		public ValueTimeType(string elementName) {
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			this.m_V = 0;
			this.m_T = 0;
		}
		public override object Clone() {
			ValueTimeType newInst = new ValueTimeType(this._elementName);
			newInst.m_V = this.m_V;
			newInst.m_T = this.m_T;
			return newInst;
		}
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		/// <summary>
		/// The attribute gives V the Double conversion and the Collapse whitespace rule for its
		/// text form.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("V", "", LiquidTechnologies.Runtime.Conversions.ConversionType.Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public double V {
			get {
				return this.m_V;
			}
			set {
				this.m_V = value;
			}
		}
		/// <summary>
		/// T uses the Int conversion, so its XML text maps to a 32-bit integer.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("T", "", LiquidTechnologies.Runtime.Conversions.ConversionType.Int, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public int T {
			get {
				return this.m_T;
			}
			set {
				this.m_T = value;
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
