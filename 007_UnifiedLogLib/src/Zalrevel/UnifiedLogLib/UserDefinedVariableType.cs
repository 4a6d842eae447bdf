/*
 * UserDefinedVariableType models one element with the attributes Id and Value and two optional
 * grades, NumericGrade as an int and StringGrade as text. It implements IGradeableLogItemType, so
 * other code can reach it through that interface. Each grade's getter throws
 * LtInvalidStateException until a value has been assigned, and flipping its IsValid flag resets
 * the stored grade. Id and Value have no flag and start empty. Init sets all defaults, and Clone
 * copies every field, flags included, into a new instance with the same element name.
 */
namespace Zalrevel.UnifiedLogLib {
	using System;
	using LiquidTechnologies.Runtime;

	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "UserDefinedVariableType", "", true, true, false)]
	public class UserDefinedVariableType : XmlCommonBase, IGradeableLogItemType, LiquidTechnologies.Runtime.XmlObjectInterface, System.ICloneable {
		protected bool m_IsValidNumericGrade;
		protected int m_NumericGrade;
		protected bool m_IsValidStringGrade;
		protected string m_StringGrade;
		protected string m_Id;
		protected string m_Value;
		public UserDefinedVariableType() {
			this._elementName = "UserDefinedVariableType";
			this.Init();
		}
		public UserDefinedVariableType(string elementName) {
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			// Both grades start invalid, so a new instance reports neither grade until one is set.
			// The two are independent, and both may be valid at once.
			this.m_NumericGrade = 0;
			this.m_IsValidNumericGrade = false;
			this.m_StringGrade = "";
			this.m_IsValidStringGrade = false;
			this.m_Id = "";
			this.m_Value = "";
		}
		public override object Clone() {
			UserDefinedVariableType newInst = new UserDefinedVariableType(this._elementName);
			newInst.m_NumericGrade = this.m_NumericGrade;
			newInst.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
			newInst.m_StringGrade = this.m_StringGrade;
			newInst.m_IsValidStringGrade = this.m_IsValidStringGrade;
			newInst.m_Id = this.m_Id;
			newInst.m_Value = this.m_Value;
			return newInst;
		}
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", LiquidTechnologies.Runtime.Conversions.ConversionType.Int, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public int NumericGrade {
			get {
				// A NumericGrade of 0 is valid when set explicitly; only the flag, not the number,
				// tells whether a grade is present.
				if ((this.m_IsValidNumericGrade == true)) {
					return this.m_NumericGrade;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
				}
			}
			set {
				this.m_IsValidNumericGrade = true;
				this.m_NumericGrade = value;
			}
		}
		public bool IsValidNumericGrade {
			get {
				return this.m_IsValidNumericGrade;
			}
			set {
				// Example: NumericGrade = 5, then IsValidNumericGrade = false resets the field to
				// 0; setting the flag true again makes the getter return 0.
				if ((value != this.m_IsValidNumericGrade)) {
					this.m_NumericGrade = 0;
					this.m_IsValidNumericGrade = value;
				}
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public string StringGrade {
			get {
				if ((this.m_IsValidStringGrade == true)) {
					return this.m_StringGrade;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				}
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_IsValidStringGrade = true;
				this.m_StringGrade = value;
			}
		}
		public bool IsValidStringGrade {
			get {
				return this.m_IsValidStringGrade;
			}
			set {
				// Same reset rule as the numeric grade, with an empty string as the default text.
				if ((value != this.m_IsValidStringGrade)) {
					this.m_StringGrade = "";
					this.m_IsValidStringGrade = value;
				}
			}
		}
		/// <summary>
		/// Id is stored as given after the Preserve rule; nothing here checks it for emptiness or
		/// uniqueness.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Id", "", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public string Id {
			get {
				return this.m_Id;
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_Id = value;
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Value", "", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public string Value {
			get {
				return this.m_Value;
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_Value = value;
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
