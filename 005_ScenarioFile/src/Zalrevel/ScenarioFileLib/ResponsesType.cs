/*
 * Describes one set of responses: a boolean SetAllOtherParamsToDefault attribute with a validity
 * flag, plus thirteen optional child elements of various response types. Init sets the attribute
 * to false and valid and leaves every child null, which means absent. Each child setter clears its
 * field on null; otherwise it renames the object to its slot's element name and stores it, and
 * then it raises NotifyPropertyChanged. Clone copies the attribute and its flag and deep-copies
 * each present child, so the copy shares no child objects with the source.
 */
using System;
using LiquidTechnologies.Runtime;
using ConversionType = LiquidTechnologies.Runtime.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule;


using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Seq, XmlObjectBase.XmlElementType.Element, "ResponsesType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ResponsesType : XmlCommonBase
	{
		/// <summary>
		/// When false, reading SetAllOtherParamsToDefault throws; Init starts it as true.
		/// </summary>
		protected bool m_IsValidSetAllOtherParamsToDefault;
		protected bool m_SetAllOtherParamsToDefault;
		/// <summary>
		/// The same SingleValueResponsesType class also backs m_UserDefinedVariableResponses; only
		/// the element name set by each setter tells the two slots apart.
		/// </summary>
		protected SingleValueResponsesType m_SingleValueResponses;
		protected HandlerResponseType m_HandlerResponse;
		protected CommentResponsesType m_CommentResponses;
		protected InstructorFeedbackResponsesType m_InstructorFeedbackResponses;
		protected MediaResponsesType m_MediaResponses;
		protected TrendResponseType m_TrendResponse;
		protected VocalSoundResponsesType m_VocalSoundResponses;
		protected SingleValueResponsesType m_UserDefinedVariableResponses;
		protected TimerVariableResponsesType m_TimerVariableResponses;
		protected ScenarioControlResponseType m_ScenarioControlResponse;
		protected InputDialogResponseType m_InputDialogResponse;
		protected EventResponsesType m_EventResponses;
		protected GUILayoutResponsesType m_GUILayoutResponses;

		public ResponsesType()
		{
			_elementName = "ResponsesType";
			Init();
		}
	
		public ResponsesType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
	    	Registration.iRegistrationIndicator = 0;
    		// The default comes from parsing "false", the same default the attribute declares.
    		m_SetAllOtherParamsToDefault = Conversions.booleanFromString("false", WhitespaceRule.Collapse);
    		m_IsValidSetAllOtherParamsToDefault = true;
			// All thirteen children are optional, so a fresh instance has none of them.
			this.m_SingleValueResponses = null;
			this.m_HandlerResponse = null;
			this.m_CommentResponses = null;
			this.m_InstructorFeedbackResponses = null;
			this.m_MediaResponses = null;
			this.m_TrendResponse = null;
			this.m_VocalSoundResponses = null;
			this.m_UserDefinedVariableResponses = null;
			this.m_TimerVariableResponses = null;
			this.m_ScenarioControlResponse = null;
			this.m_InputDialogResponse = null;
			this.m_EventResponses = null;
			this.m_GUILayoutResponses = null;
		}

		public override object Clone()
		{
			ResponsesType clone = new ResponsesType(_elementName);
			// The attribute value and its validity flag are copied together, so an invalid
			// attribute stays invalid in the clone.
			clone.m_SetAllOtherParamsToDefault = this.m_SetAllOtherParamsToDefault;
			clone.m_IsValidSetAllOtherParamsToDefault = m_IsValidSetAllOtherParamsToDefault;
			clone.m_SingleValueResponses = null;
			// Each child follows the same two steps: reset to null, then clone it only if the
			// source has one. The copy never points at the source's objects.
			if (m_SingleValueResponses != null) clone.m_SingleValueResponses = (SingleValueResponsesType)m_SingleValueResponses.Clone();
			clone.m_HandlerResponse = null;
			if (m_HandlerResponse != null) clone.m_HandlerResponse = (HandlerResponseType)m_HandlerResponse.Clone();
			clone.m_CommentResponses = null;
			if (m_CommentResponses != null) clone.m_CommentResponses = (CommentResponsesType)m_CommentResponses.Clone();
			clone.m_InstructorFeedbackResponses = null;
			if (m_InstructorFeedbackResponses != null) clone.m_InstructorFeedbackResponses = (InstructorFeedbackResponsesType)m_InstructorFeedbackResponses.Clone();
			clone.m_MediaResponses = null;
			if (m_MediaResponses != null) clone.m_MediaResponses = (MediaResponsesType)m_MediaResponses.Clone();
			clone.m_TrendResponse = null;
			if (m_TrendResponse != null) clone.m_TrendResponse = (TrendResponseType)m_TrendResponse.Clone();
			clone.m_VocalSoundResponses = null;
			if (m_VocalSoundResponses != null) clone.m_VocalSoundResponses = (VocalSoundResponsesType)m_VocalSoundResponses.Clone();
			clone.m_UserDefinedVariableResponses = null;
			// The cast is to SingleValueResponsesType, the same type as SingleValueResponses,
			// because both slots use that class.
			if (m_UserDefinedVariableResponses != null) clone.m_UserDefinedVariableResponses = (SingleValueResponsesType)m_UserDefinedVariableResponses.Clone();
			clone.m_TimerVariableResponses = null;
			if (m_TimerVariableResponses != null) clone.m_TimerVariableResponses = (TimerVariableResponsesType)m_TimerVariableResponses.Clone();
			clone.m_ScenarioControlResponse = null;
			if (m_ScenarioControlResponse != null) clone.m_ScenarioControlResponse = (ScenarioControlResponseType)m_ScenarioControlResponse.Clone();
			clone.m_InputDialogResponse = null;
			if (m_InputDialogResponse != null) clone.m_InputDialogResponse = (InputDialogResponseType)m_InputDialogResponse.Clone();
			clone.m_EventResponses = null;
			if (m_EventResponses != null) clone.m_EventResponses = (EventResponsesType)m_EventResponses.Clone();
			clone.m_GUILayoutResponses = null;
			// This is the last child; the clone now mirrors every present element of the source.
			if (m_GUILayoutResponses != null) clone.m_GUILayoutResponses = (GUILayoutResponsesType)m_GUILayoutResponses.Clone();
			return clone;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


	// Attribute: SetAllOtherParamsToDefault

		[AttributeInfoPrimitive("SetAllOtherParamsToDefault", "", "IsValidSetAllOtherParamsToDefault", ConversionType.Boolean, null, WhitespaceRule.Collapse, "", -1,-1, "", "", "",  "", -1, -1, -1, "false")]
		public bool SetAllOtherParamsToDefault
		{
			get
			{
				// Throws LtInvalidStateException while the flag is false, so callers should test
				// IsValidSetAllOtherParamsToDefault first.
				if (m_IsValidSetAllOtherParamsToDefault == false) throw new LtInvalidStateException("The Property SetAllOtherParamsToDefault is not valid. Set SetAllOtherParamsToDefaultValid = true");
				return this.m_SetAllOtherParamsToDefault;
			} 
			set
			{
				// Any assignment marks the attribute valid again before storing it.
				m_IsValidSetAllOtherParamsToDefault = true;
				this.m_SetAllOtherParamsToDefault = value;
				
				NotifyPropertyChanged("SetAllOtherParamsToDefault");
			}
		}

		public bool IsValidSetAllOtherParamsToDefault
		{
			get
			{
				return m_IsValidSetAllOtherParamsToDefault;
			}
			set
			{
				// Only a change takes effect, and it always resets the value to false. For
				// example, after setting the attribute to true, setting this flag to false and
				// then back to true leaves it reading false. No change notification is raised
				// here.
				if (value != m_IsValidSetAllOtherParamsToDefault)
				{
					m_SetAllOtherParamsToDefault = Conversions.booleanFromString("false", WhitespaceRule.Collapse);
					m_IsValidSetAllOtherParamsToDefault = value;
				}
			}
		}

	// Element: SingleValueResponses

		[ElementInfoSeqClsOpt("SingleValueResponses", "", XmlObjectBase.XmlElementType.Element, typeof(SingleValueResponsesType))]
		public SingleValueResponsesType SingleValueResponses
		{
			get
			{
				return this.m_SingleValueResponses;
			} 
			set
			{
				// Null removes the element; any other value is renamed and stored. The
				// notification below fires in both cases.
				if (value == null) this.m_SingleValueResponses = null;
				else
				{
					// Renaming keeps the element name tied to this slot, which matters because
					// UserDefinedVariableResponses accepts the same type.
					SetElementName(value, "SingleValueResponses");
					this.m_SingleValueResponses = value;
				}
				
				NotifyPropertyChanged("SingleValueResponses");
			}
		}


	// Element: HandlerResponse

		[ElementInfoSeqClsOpt("HandlerResponse", "", XmlObjectBase.XmlElementType.Element, typeof(HandlerResponseType))]
		public HandlerResponseType HandlerResponse
		{
			get
			{
				return this.m_HandlerResponse;
			} 
			set
			{
				// Same null-or-rename pattern: null clears HandlerResponse, and any other value is
				// stored under the name "HandlerResponse".
				if (value == null) this.m_HandlerResponse = null;
				else
				{
					SetElementName(value, "HandlerResponse");
					this.m_HandlerResponse = value;
				}
				
				NotifyPropertyChanged("HandlerResponse");
			}
		}


	// Element: CommentResponses

		[ElementInfoSeqClsOpt("CommentResponses", "", XmlObjectBase.XmlElementType.Element, typeof(CommentResponsesType))]
		public CommentResponsesType CommentResponses
		{
			get
			{
				return this.m_CommentResponses;
			} 
			set
			{
				// Null removes CommentResponses; a value is renamed to "CommentResponses" before
				// it is stored.
				if (value == null) this.m_CommentResponses = null;
				else
				{
					SetElementName(value, "CommentResponses");
					this.m_CommentResponses = value;
				}
				
				NotifyPropertyChanged("CommentResponses");
			}
		}


	// Element: InstructorFeedbackResponses

		[ElementInfoSeqClsOpt("InstructorFeedbackResponses", "", XmlObjectBase.XmlElementType.Element, typeof(InstructorFeedbackResponsesType))]
		public InstructorFeedbackResponsesType InstructorFeedbackResponses
		{
			get
			{
				return this.m_InstructorFeedbackResponses;
			} 
			set
			{
				// Null removes InstructorFeedbackResponses; otherwise the object is given this
				// slot's element name and stored.
				if (value == null) this.m_InstructorFeedbackResponses = null;
				else
				{
					SetElementName(value, "InstructorFeedbackResponses");
					this.m_InstructorFeedbackResponses = value;
				}
				
				NotifyPropertyChanged("InstructorFeedbackResponses");
			}
		}


	// Element: MediaResponses

		[ElementInfoSeqClsOpt("MediaResponses", "", XmlObjectBase.XmlElementType.Element, typeof(MediaResponsesType))]
		public MediaResponsesType MediaResponses
		{
			get
			{
				return this.m_MediaResponses;
			} 
			set
			{
				// Null removes MediaResponses; otherwise the object is renamed to "MediaResponses"
				// and stored.
				if (value == null) this.m_MediaResponses = null;
				else
				{
					SetElementName(value, "MediaResponses");
					this.m_MediaResponses = value;
				}
				
				NotifyPropertyChanged("MediaResponses");
			}
		}


	// Element: TrendResponse

		[ElementInfoSeqClsOpt("TrendResponse", "", XmlObjectBase.XmlElementType.Element, typeof(TrendResponseType))]
		public TrendResponseType TrendResponse
		{
			get
			{
				return this.m_TrendResponse;
			} 
			set
			{
				// Null removes TrendResponse; otherwise the object is renamed to "TrendResponse"
				// and stored.
				if (value == null) this.m_TrendResponse = null;
				else
				{
					SetElementName(value, "TrendResponse");
					this.m_TrendResponse = value;
				}
				
				NotifyPropertyChanged("TrendResponse");
			}
		}


	// Element: VocalSoundResponses

		[ElementInfoSeqClsOpt("VocalSoundResponses", "", XmlObjectBase.XmlElementType.Element, typeof(VocalSoundResponsesType))]
		public VocalSoundResponsesType VocalSoundResponses
		{
			get
			{
				return this.m_VocalSoundResponses;
			} 
			set
			{
				// Null removes VocalSoundResponses; otherwise the object is renamed and stored.
				if (value == null) this.m_VocalSoundResponses = null;
				else
				{
					SetElementName(value, "VocalSoundResponses");
					this.m_VocalSoundResponses = value;
				}
				
				NotifyPropertyChanged("VocalSoundResponses");
			}
		}


	// Element: UserDefinedVariableResponses

		[ElementInfoSeqClsOpt("UserDefinedVariableResponses", "", XmlObjectBase.XmlElementType.Element, typeof(SingleValueResponsesType))]
		public SingleValueResponsesType UserDefinedVariableResponses
		{
			get
			{
				return this.m_UserDefinedVariableResponses;
			} 
			set
			{
				if (value == null) this.m_UserDefinedVariableResponses = null;
				else
				{
					// An object moved here from SingleValueResponses gets this slot's name. The
					// same instance would still be referenced by both fields unless it is cleared
					// there.
					SetElementName(value, "UserDefinedVariableResponses");
					this.m_UserDefinedVariableResponses = value;
				}
				
				NotifyPropertyChanged("UserDefinedVariableResponses");
			}
		}


	// Element: TimerVariableResponses

		[ElementInfoSeqClsOpt("TimerVariableResponses", "", XmlObjectBase.XmlElementType.Element, typeof(TimerVariableResponsesType))]
		public TimerVariableResponsesType TimerVariableResponses
		{
			get
			{
				return this.m_TimerVariableResponses;
			} 
			set
			{
				// Null removes TimerVariableResponses; otherwise the object is renamed and stored.
				if (value == null) this.m_TimerVariableResponses = null;
				else
				{
					SetElementName(value, "TimerVariableResponses");
					this.m_TimerVariableResponses = value;
				}
				
				NotifyPropertyChanged("TimerVariableResponses");
			}
		}


	// Element: ScenarioControlResponse

		[ElementInfoSeqClsOpt("ScenarioControlResponse", "", XmlObjectBase.XmlElementType.Element, typeof(ScenarioControlResponseType))]
		public ScenarioControlResponseType ScenarioControlResponse
		{
			get
			{
				return this.m_ScenarioControlResponse;
			} 
			set
			{
				// Null removes ScenarioControlResponse; otherwise the object is renamed and
				// stored.
				if (value == null) this.m_ScenarioControlResponse = null;
				else
				{
					SetElementName(value, "ScenarioControlResponse");
					this.m_ScenarioControlResponse = value;
				}
				
				NotifyPropertyChanged("ScenarioControlResponse");
			}
		}


	// Element: InputDialogResponse

		[ElementInfoSeqClsOpt("InputDialogResponse", "", XmlObjectBase.XmlElementType.Element, typeof(InputDialogResponseType))]
		public InputDialogResponseType InputDialogResponse
		{
			get
			{
				return this.m_InputDialogResponse;
			} 
			set
			{
				// Null removes InputDialogResponse; otherwise the object is renamed and stored.
				if (value == null) this.m_InputDialogResponse = null;
				else
				{
					SetElementName(value, "InputDialogResponse");
					this.m_InputDialogResponse = value;
				}
				
				NotifyPropertyChanged("InputDialogResponse");
			}
		}


	// Element: EventResponses

		[ElementInfoSeqClsOpt("EventResponses", "", XmlObjectBase.XmlElementType.Element, typeof(EventResponsesType))]
		public EventResponsesType EventResponses
		{
			get
			{
				return this.m_EventResponses;
			} 
			set
			{
				// Null removes EventResponses; otherwise the object is renamed and stored.
				if (value == null) this.m_EventResponses = null;
				else
				{
					SetElementName(value, "EventResponses");
					this.m_EventResponses = value;
				}
				
				NotifyPropertyChanged("EventResponses");
			}
		}


	// Element: GUILayoutResponses

		[ElementInfoSeqClsOpt("GUILayoutResponses", "", XmlObjectBase.XmlElementType.Element, typeof(GUILayoutResponsesType))]
		public GUILayoutResponsesType GUILayoutResponses
		{
			get
			{
				return this.m_GUILayoutResponses;
			} 
			set
			{
				// Null removes GUILayoutResponses; otherwise the object is renamed and stored.
				if (value == null) this.m_GUILayoutResponses = null;
				else
				{
					SetElementName(value, "GUILayoutResponses");
					this.m_GUILayoutResponses = value;
				}
				
				// The notification name matches the property name, as it does in every setter in
				// this class.
				NotifyPropertyChanged("GUILayoutResponses");
			}
		}


		/// <summary>
		/// Returns the same literal as TargetNamespace and the class attribute.
		/// </summary>
		public override string Namespace {
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		/// <summary>
		/// Returns this same instance, typed as XmlObjectBase.
		/// </summary>
		public override XmlObjectBase GetBase()
		{ return (XmlObjectBase)this;}

	}

}
