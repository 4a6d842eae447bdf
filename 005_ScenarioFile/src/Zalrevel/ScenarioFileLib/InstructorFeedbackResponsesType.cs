#pragma warning disable
using System;
namespace Zalrevel.ScenarioFileLib {
	/// <summary>
	/// Container for InstructorFeedbackResponse elements. The collection is created once in Init
	/// and has no setter, so callers change its contents rather than replace it.
	/// </summary>
	[LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, "InstructorFeedbackResponsesType", @"http://www.zalrevel.com/Scenario", true, false, false)]
	public class InstructorFeedbackResponsesType : Zalrevel.ScenarioFile.XmlCommonBase  {
		/// <summary>
		/// Triggers a feedback event
		/// </summary>
		 protected Zalrevel.ScenarioFile.XmlObjectCollection<InstructorFeedbackResponseType> m_InstructorFeedbackResponseCol;

		public InstructorFeedbackResponsesType()  {
			_elementName = "InstructorFeedbackResponsesType";
			Init();
		}

		public InstructorFeedbackResponsesType(System.String elementName)  {
		_elementName = elementName;
			Init();
		}


		protected override void Init()  {
			// Reset the modified indicator for all elements in this scope
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			 m_InstructorFeedbackResponseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<InstructorFeedbackResponseType>("InstructorFeedbackResponse", "", 1, -1, false);
		}
		
		#region Operations
		public override object Clone()  {
			InstructorFeedbackResponsesType obj = new InstructorFeedbackResponsesType(_elementName);
			// Each item is cloned into the copy's own fresh collection in enumeration order, so
			// the copy shares no response objects with the original.
			foreach(InstructorFeedbackResponseType item in m_InstructorFeedbackResponseCol) obj.m_InstructorFeedbackResponseCol.Add((InstructorFeedbackResponseType) item.Clone());
			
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
		/// Triggers a feedback event
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsColAttribute("InstructorFeedbackResponse", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement)]
		public Zalrevel.ScenarioFile.XmlObjectCollection<InstructorFeedbackResponseType> InstructorFeedbackResponseCol {
			get {
				return m_InstructorFeedbackResponseCol;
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
		
	}// !InstructorFeedbackResponsesType



}
