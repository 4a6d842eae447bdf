#pragma warning disable
using System;
namespace Zalrevel.ScenarioFileLib {
	/// <summary>
	/// Delayed feedback response to an event. Unlike the other optional attributes here,
	/// Delay_Seconds starts as set with 0. FeedbackType and ColorIndex start unset.
	/// </summary>
	[LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, "InstructorFeedbackResponseType", @"http://www.zalrevel.com/Scenario", true, true, false)]
	public class InstructorFeedbackResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType, LiquidTechnologies.Runtime.XmlObjectInterface, System.ICloneable  {
		/// <summary>
		/// Tells if the property Delay_Seconds is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidDelay_Seconds;
		/// <summary>
		/// Optional, defaults to zero. The time to wait before this feedback event will trigger after this event has been invoked. The attribute value contains the number of seconds.
		/// </summary>
		protected System.UInt32 m_Delay_Seconds;
		/// <summary>
		/// Optional, defaults to LOG_ONLY. What feedback to give the sim. Note that yelling and vibrating require instructor input/mic!
		/// </summary>
		protected Enumerations.FeedbackEnum m_FeedbackType;
		/// <summary>
		/// Tells if the property FeedbackType is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidFeedbackType;
		/// <summary>
		/// Tells if the property ColorIndex is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidColorIndex;
		/// <summary>
		/// Color index.
		/// </summary>
		protected System.UInt32 m_ColorIndex;
		protected TranslatableStringType m_Feedback;
		/// <summary>
		/// (Optional) Specifies what reporter roles are able to see this element (and its children).
		/// </summary>
		protected ReporterRoleIdsType m_ReporterRoleIds;

		public InstructorFeedbackResponseType()  {
			_elementName = "InstructorFeedbackResponseType";
			Init();
		}

		public InstructorFeedbackResponseType(System.String elementName)  {
		_elementName = elementName;
			Init();
		}


		protected override void Init()  {
			// Reset the modified indicator for all elements in this scope
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// The default is parsed from the same string "0" given as the default in the
			// Delay_Seconds attribute. It reads as 0 and counts as set, so keep both in step if
			// the default changes.
			m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse);
			m_IsValidDelay_Seconds = true;
			m_FeedbackType = Enumerations.FeedbackEnum.LOG_ONLY;
			// FeedbackType holds LOG_ONLY but is flagged unset, so reading FeedbackType throws
			// until a value is assigned. Check IsValidFeedbackType before reading.
			m_IsValidFeedbackType = false;
			m_ColorIndex = 0;
			m_IsValidColorIndex = false;			
			m_Feedback = new TranslatableStringType("Feedback");
			m_ReporterRoleIds = null;
		}
		
		#region Operations
		/// <summary>
		/// Deep copy. The Feedback child and any ReporterRoleIds are cloned, and a null source
		/// child stays null.
		/// </summary>
		public override object Clone()  {
			InstructorFeedbackResponseType obj = new InstructorFeedbackResponseType(_elementName);
			obj.m_Delay_Seconds = m_Delay_Seconds;
			obj.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
			obj.m_FeedbackType = m_FeedbackType;
			obj.m_IsValidFeedbackType = m_IsValidFeedbackType;
			obj.m_ColorIndex = m_ColorIndex;
			obj.m_IsValidColorIndex = m_IsValidColorIndex;
			
			obj.m_Feedback = null;
			if (m_Feedback != null) obj.m_Feedback = (TranslatableStringType) m_Feedback.Clone();
			
			obj.m_ReporterRoleIds = null;
			if (m_ReporterRoleIds != null) obj.m_ReporterRoleIds = (ReporterRoleIdsType) m_ReporterRoleIds.Clone();
			
			return obj;
		}
		
		#endregion
		
		protected override string TargetNamespace {
			// Returns the target namespace for this element
			get {
				return @"http://www.zalrevel.com/Scenario";
			}
		}
		
		/// <summary>
		/// Optional, defaults to zero. The time to wait before this feedback event will trigger after this event has been invoked. The attribute value contains the number of seconds.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Delay_Seconds", "", "IsValidDelay_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.CtUi4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
		public System.UInt32 Delay_Seconds {
			get {
				// Throws only after IsValidDelay_Seconds was set false, since Init marks the delay
				// as set.
				if (m_IsValidDelay_Seconds==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
				return m_Delay_Seconds;
			}
			set {
				m_IsValidDelay_Seconds = true;
				m_Delay_Seconds = value;
				NotifyPropertyChanged("Delay_Seconds");
			}
		}
		/// <summary>
		/// Tells if the property Delay_Seconds is assigned a value
		/// </summary>
		public System.Boolean IsValidDelay_Seconds {
			get {
				return m_IsValidDelay_Seconds;
			}
			set {
				if (value != m_IsValidDelay_Seconds) {
					// A change of flag resets the delay to 0 either way. Setting it false and then
					// true again gives 0 seconds, not the earlier value.
					m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse);
					m_IsValidDelay_Seconds = value;
				}
			}
		}
		
		/// <summary>
		/// Optional, defaults to LOG_ONLY. What feedback to give the sim. Note that yelling and vibrating require instructor input/mic!
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnumAttribute("FeedbackType", "", "IsValidFeedbackType", typeof(Enumerations), "FeedbackEnumFromString", "FeedbackEnumToString", null)]
		public Enumerations.FeedbackEnum FeedbackType {
			get {
				if (m_IsValidFeedbackType==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property FeedbackType is not valid. Set FeedbackTypeValid = true");
				return m_FeedbackType;
			}
			set {
				m_FeedbackType = value;
				m_IsValidFeedbackType = true;
				NotifyPropertyChanged("FeedbackType");
			}
		}
		/// <summary>
		/// Tells if the property FeedbackType is assigned a value
		/// </summary>
		public System.Boolean IsValidFeedbackType {
			get {
				return m_IsValidFeedbackType;
			}
			set {
				if (value != m_IsValidFeedbackType) {
					// A change of flag puts back LOG_ONLY, so turning the flag on without
					// assigning yields LOG_ONLY.
					m_FeedbackType = Enumerations.FeedbackEnum.LOG_ONLY;
					m_IsValidFeedbackType = value;
				}
			}
		}
		
		/// <summary>
		/// Color index.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ColorIndex", "", "IsValidColorIndex", LiquidTechnologies.Runtime.Conversions.ConversionType.CtUi4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.UInt32 ColorIndex {
			get {
				if (m_IsValidColorIndex==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
				return m_ColorIndex;
			}
			set {
				m_IsValidColorIndex = true;
				m_ColorIndex = value;
				NotifyPropertyChanged("ColorIndex");
			}
		}
		/// <summary>
		/// Tells if the property ColorIndex is assigned a value
		/// </summary>
		public System.Boolean IsValidColorIndex {
			get {
				return m_IsValidColorIndex;
			}
			set {
				// A change of flag resets the index to 0.
				if (value != m_IsValidColorIndex) {
					m_ColorIndex = 0;
					m_IsValidColorIndex = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.ElementInfoSeqClsMndAttribute("Feedback", @"", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, typeof(TranslatableStringType), false)]
		 public TranslatableStringType Feedback  {
			get {
				return m_Feedback;
			}
			set {
				Throw_IfPropertyIsNull(value, "Feedback");
				// Renames the assigned object to Feedback so it is written under that element.
				if (value != null) SetElementName(value, "Feedback");
				m_Feedback = value;
				NotifyPropertyChanged("Feedback");
			}
		}
		
		/// <summary>
		/// (Optional) Specifies what reporter roles are able to see this element (and its children).
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("ReporterRoleIds", @"", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, typeof(ReporterRoleIdsType))]
		 public ReporterRoleIdsType ReporterRoleIds  {
			get {
				return m_ReporterRoleIds;
			}
			set {
				// Null is accepted; the element is optional.
				if (value == null)
					m_ReporterRoleIds = null;
				else {
					SetElementName(value, "ReporterRoleIds");
				m_ReporterRoleIds = value;
				}
				NotifyPropertyChanged("ReporterRoleIds");
			}
		}
		
		/// <summary>
		/// The target namespace of the component in a displayable format.  Set when the component is added to an project using a target namespace
		/// </summary>
		public override System.String Namespace {
			get {
				return @"http://www.zalrevel.com/Scenario";
			}
		}
		
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
		
	}// !InstructorFeedbackResponseType



}
