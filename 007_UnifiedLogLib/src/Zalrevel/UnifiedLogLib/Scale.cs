/*
 * Scale holds the attributes of one XML element, named "scale" unless another name is passed in,
 * as typed fields for the LiquidTechnologies.Runtime object model, which reads the metadata
 * attribute on each property. LsbValue, ScaleMax and ScaleMin have no validity flag, are always
 * readable and default to 0. ScaleUnits, ScaleUnitsPerMM and Offset are optional, and each pairs a
 * value field with an IsValid flag. Both constructors run Init, which sets every default, and
 * Clone copies each field straight across into a fresh instance, so any new field must be handled
 * in both places.
 */
namespace Zalrevel.UnifiedLogLib {
	using System;
	using LiquidTechnologies.Runtime;

	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "scale", "", true, false, false)]
	public class Scale : XmlCommonBase {
		protected float m_LsbValue;
		protected bool m_IsValidScaleUnits;
		/// <summary>
		/// Starts as "mV" with its flag already true, so ScaleUnits can be read on a new instance,
		/// unlike the other optional values.
		/// </summary>
		protected string m_ScaleUnits;
		protected bool m_IsValidScaleUnitsPerMM;
		protected float m_ScaleUnitsPerMM;
		protected float m_ScaleMax;
		protected float m_ScaleMin;
		protected bool m_IsValidOffset;
		protected float m_Offset;
		public Scale() {
			this._elementName = "scale";
			this.Init();
		}
		public Scale(string elementName) {
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init() {
			// Registration is written through its type name, so every construction of this class
			// or its sibling classes writes the same shared value.
			Registration.iRegistrationIndicator = 0;
			this.m_LsbValue = 0f;
			this.m_ScaleUnits = LiquidTechnologies.Runtime.Conversions.stringFromString("mV", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve);
			this.m_IsValidScaleUnits = true;
			this.m_ScaleUnitsPerMM = 0f;
			// ScaleUnitsPerMM and Offset start invalid, so reading either before it is assigned
			// throws LtInvalidStateException.
			this.m_IsValidScaleUnitsPerMM = false;
			this.m_ScaleMax = 0f;
			this.m_ScaleMin = 0f;
			this.m_Offset = 0f;
			this.m_IsValidOffset = false;
		}
		public override object Clone() {
			// The new instance runs Init first, and the lines below then overwrite each default
			// directly, keeping the flags exactly as they are here rather than going through the
			// setters.
			Scale newInst = new Scale(this._elementName);
			newInst.m_LsbValue = this.m_LsbValue;
			newInst.m_ScaleUnits = this.m_ScaleUnits;
			newInst.m_IsValidScaleUnits = this.m_IsValidScaleUnits;
			newInst.m_ScaleUnitsPerMM = this.m_ScaleUnitsPerMM;
			newInst.m_IsValidScaleUnitsPerMM = this.m_IsValidScaleUnitsPerMM;
			newInst.m_ScaleMax = this.m_ScaleMax;
			newInst.m_ScaleMin = this.m_ScaleMin;
			newInst.m_Offset = this.m_Offset;
			newInst.m_IsValidOffset = this.m_IsValidOffset;
			return newInst;
		}
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("lsbValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.Float, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public float LsbValue {
			get {
				return this.m_LsbValue;
			}
			set {
				this.m_LsbValue = value;
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("scaleUnits", "", "IsValidScaleUnits", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, "mV")]
		public string ScaleUnits {
			get {
				// Readable only while the flag is true, and the flag is cleared only through
				// IsValidScaleUnits.
				if ((this.m_IsValidScaleUnits == true)) {
					return this.m_ScaleUnits;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property scaleUnits is not valid. Set scaleUnitsValid = true");
				}
			}
			set {
				// Assigning a value marks it valid in the same step, so no separate flag call is
				// needed.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_IsValidScaleUnits = true;
				this.m_ScaleUnits = value;
			}
		}
		public bool IsValidScaleUnits {
			get {
				return this.m_IsValidScaleUnits;
			}
			set {
				// Only a real change of the flag resets the stored text to "mV"; setting the same
				// value again leaves it alone. Example: after ScaleUnits = "V", setting the flag
				// to false and then true makes the getter return "mV", not "V".
				if ((value != this.m_IsValidScaleUnits)) {
					this.m_ScaleUnits = Conversions.stringFromString("mV", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve);
					this.m_IsValidScaleUnits = value;
				}
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("scaleUnitsPerMM", "", "IsValidScaleUnitsPerMM", LiquidTechnologies.Runtime.Conversions.ConversionType.Float, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public float ScaleUnitsPerMM {
			get {
				if ((this.m_IsValidScaleUnitsPerMM == true)) {
					return this.m_ScaleUnitsPerMM;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property scaleUnitsPerMM is not valid. Set scaleUnitsPerMMValid = true");
				}
			}
			set {
				this.m_IsValidScaleUnitsPerMM = true;
				this.m_ScaleUnitsPerMM = value;
			}
		}
		public bool IsValidScaleUnitsPerMM {
			get {
				return this.m_IsValidScaleUnitsPerMM;
			}
			set {
				// As with the units flag, a change in either direction resets the stored number to
				// 0, so re-enabling does not bring back an earlier value.
				if ((value != this.m_IsValidScaleUnitsPerMM)) {
					this.m_ScaleUnitsPerMM = 0f;
					this.m_IsValidScaleUnitsPerMM = value;
				}
			}
		}
		/// <summary>
		/// ScaleMax and ScaleMin are each stored as given, with no check made between the two.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("scaleMax", "", LiquidTechnologies.Runtime.Conversions.ConversionType.Float, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public float ScaleMax {
			get {
				return this.m_ScaleMax;
			}
			set {
				this.m_ScaleMax = value;
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("scaleMin", "", LiquidTechnologies.Runtime.Conversions.ConversionType.Float, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public float ScaleMin {
			get {
				return this.m_ScaleMin;
			}
			set {
				this.m_ScaleMin = value;
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("offset", "", "IsValidOffset", LiquidTechnologies.Runtime.Conversions.ConversionType.Float, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public float Offset {
			get {
				if ((this.m_IsValidOffset == true)) {
					return this.m_Offset;
				}
				else {
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property offset is not valid. Set offsetValid = true");
				}
			}
			set {
				this.m_IsValidOffset = true;
				this.m_Offset = value;
			}
		}
		public bool IsValidOffset {
			get {
				return this.m_IsValidOffset;
			}
			set {
				// Turning the flag off and back on leaves Offset at 0; assigning Offset directly
				// is the way to re-enable it with a value.
				if ((value != this.m_IsValidOffset)) {
					this.m_Offset = 0f;
					this.m_IsValidOffset = value;
				}
			}
		}
		
		/// <summary>
		/// Namespace and TargetNamespace both report an empty namespace string.
		/// </summary>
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
