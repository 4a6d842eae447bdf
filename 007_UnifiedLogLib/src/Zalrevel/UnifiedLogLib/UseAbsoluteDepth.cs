/*
 * UseAbsoluteDepth models an element with its text in PrimitiveValue plus two optional attributes,
 * value and unit. Each optional attribute keeps a stored field beside an IsValid flag. The getter
 * throws LtInvalidStateException while the flag is false, the setter stores the value and sets the
 * flag, and a change of the flag resets the field to its default. Both flags start false, so a new
 * instance has no readable Value or Unit until one is assigned, while PrimitiveValue is always
 * readable and starts empty.
 */
namespace Zalrevel.UnifiedLogLib {
	using System;
	using LiquidTechnologies.Runtime;

	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "UseAbsoluteDepth", "", true, false, false)]
	public class UseAbsoluteDepth : XmlCommonBase {
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		public UseAbsoluteDepth() {
			this._elementName = "UseAbsoluteDepth";
			this.Init();
		}
		public UseAbsoluteDepth(string elementName) {
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			this.m_Value = "";
			this.m_IsValidValue = false;
			// TYPEUnit.None is the default that Init uses and the value IsValidUnit restores on
			// any change of the flag.
			this.m_Unit = Enumerations.TYPEUnit.None;
			this.m_IsValidUnit = false;
			this._primitiveValue = "";
		}
		/// <summary>
		/// Clone copies the fields directly, so an invalid attribute stays invalid in the copy and
		/// carries its reset default with it.
		/// </summary>
		public override object Clone() {
			UseAbsoluteDepth newInst = new UseAbsoluteDepth(this._elementName);
			newInst.m_Value = this.m_Value;
			newInst.m_IsValidValue = this.m_IsValidValue;
			newInst.m_Unit = this.m_Unit;
			newInst.m_IsValidUnit = this.m_IsValidUnit;
			newInst._primitiveValue = this._primitiveValue;
			return newInst;
		}
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public string Value {
			get {
				if ((this.m_IsValidValue == true)) {
					return this.m_Value;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_IsValidValue = true;
				this.m_Value = value;
			}
		}
		public bool IsValidValue {
			get {
				return this.m_IsValidValue;
			}
			set {
				// Example: after Value = "x", setting IsValidValue to false clears the text to "";
				// setting it back to true then makes Value return "", not "x".
				if ((value != this.m_IsValidValue)) {
					this.m_Value = "";
					this.m_IsValidValue = value;
				}
			}
		}
		/// <summary>
		/// The enum is converted to and from XML text through the TYPEUnitFromString and
		/// TYPEUnitToString members named on Enumerations.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit {
			get {
				if ((this.m_IsValidUnit == true)) {
					return this.m_Unit;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
			}
			set {
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit {
			get {
				return this.m_IsValidUnit;
			}
			set {
				if ((value != this.m_IsValidUnit)) {
					this.m_Unit = Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;
				}
			}
		}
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
