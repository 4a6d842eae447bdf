using LiquidTechnologies.Runtime;
using Zalrevel.ManikinCapabilities;

namespace Zalrevel.ManikinCapabilitiesLib{
	/// <summary>
	/// Holds a schema choice. At most one of ResponseType_Choice_Seq and DependentSettingsGroup is
	/// set, and _validElement names the one that is.
	/// </summary>
	[XmlObjectInfo((XmlObjectBase.XmlElementGroupType)1, (XmlObjectBase.XmlElementType)1, "ResponseType_Choice", "http://www.zalrevel.com/ManikinCapabilities", false, false, false)]
	public class ResponseType_Choice : XmlCommonBase {		
		#region private and protected members
///<summary>The backing store for the ResponseType_Choice_Seq of the ResponseType<br />XML Schema Choice Stub Component Name: ResponseType_Choice</summary>
			protected ResponseType_Choice_Seq m_ResponseType_Choice_Seq;
///<summary>The backing store for the DependentSettingsGroup of the ResponseType<br />XML Schema Choice Stub Component Name: ResponseType_Choice</summary>
			protected DependentSettingsGroupType m_DependentSettingsGroup;
		
			/// <summary>
			/// Empty string when neither alternative is set; otherwise holds the property name of
			/// the set one.
			/// </summary>
			protected string _validElement;
		#endregion
		public ResponseType_Choice()
			: base() {
			base._elementName = "ResponseType_Choice";
			Init();
		}
		
		public ResponseType_Choice(string elementName)
			: base() {
			base._elementName = elementName;
			Init();
		}		
		#region common initialisers		
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/FUNCTION[@name="Init"]/*'/>
		protected override void Init() {
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
			m_ResponseType_Choice_Seq = null;
			m_DependentSettingsGroup = null;

			_validElement = "";
		}

		/// <summary>
		/// Clear the choice
		/// </summary>
		/// <param name="selectedElement">name of the element that becomes the selected one ("" for none)</param>
		protected void ClearChoice(string selectedElement) {

			// Both alternatives are dropped before the selection is recorded, which is what keeps
			// only one of them set at a time.
			m_ResponseType_Choice_Seq = null;

			m_DependentSettingsGroup = null;
		
			_validElement = selectedElement;
		}
		
		public override object Clone() {
			ResponseType_Choice newClone = new ResponseType_Choice(_elementName);
			newClone.m_ResponseType_Choice_Seq = null;/* set to default */
			if(m_ResponseType_Choice_Seq != null) {
				newClone.m_ResponseType_Choice_Seq = (ResponseType_Choice_Seq)m_ResponseType_Choice_Seq.Clone();
			}
			newClone.m_DependentSettingsGroup = null;/* set to default */
			if(m_DependentSettingsGroup != null) {
				newClone.m_DependentSettingsGroup = (DependentSettingsGroupType)m_DependentSettingsGroup.Clone();
			}

			// The copy keeps the same selection name as the alternative cloned above.
			newClone._validElement = _validElement;
			return (object)newClone;
		}
		#endregion

		
		protected override string TargetNamespace {
		   get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}
		#region Optional Class: ResponseType_Choice_Seq
		/// <summary>
		/// Property: This is the actual data store for the ResponseType_Choice_Seq of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		/// <remarks>
		/// Documentation for the ResponseType_Choice_Seq<br />XML Schema Stub for Class Component Name: ResponseType_Choice<br /></remarks>
		[ElementInfoChoiceClsOpt("ResponseType_Choice_Seq", "", (XmlObjectBase.XmlElementType)1, typeof(ResponseType_Choice_Seq))]
		public ResponseType_Choice_Seq ResponseType_Choice_Seq
		{
					
		
			get
			{
				return m_ResponseType_Choice_Seq;
			}
			set
			{
           		// Must run before the store below, or it would null the value just assigned.
           		// Example: setting DependentSettingsGroup after ResponseType_Choice_Seq nulls the
           		// Seq and sets ChoiceSelectedElement to "DependentSettingsGroup". Assigning null
           		// leaves neither set and the selection "".
           		ClearChoice((value == null) ? "" : "ResponseType_Choice_Seq");
				if(value == null)
				{
					m_ResponseType_Choice_Seq = null;
					return;
				}
				m_ResponseType_Choice_Seq = value; 
			}
		}
		#endregion
		#region Optional Class: DependentSettingsGroup
		/// <summary>
		/// Property: This is the actual data store for the DependentSettingsGroup of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		/// <remarks>
		/// Documentation for the DependentSettingsGroup<br />XML Schema Stub for Class Component Name: ResponseType_Choice<br /></remarks>
		[ElementInfoChoiceClsOpt("DependentSettingsGroup", "", (XmlObjectBase.XmlElementType)0, typeof(DependentSettingsGroupType))]
		public DependentSettingsGroupType DependentSettingsGroup
		{
					
		
			get
			{
				return m_DependentSettingsGroup;
			}
			set
			{
           		ClearChoice((value == null) ? "" : "DependentSettingsGroup");
				if(value == null)
				{
					m_DependentSettingsGroup = null;
					return;
				}
				SetElementName(value, "DependentSettingsGroup");
				m_DependentSettingsGroup = value; 
			}
		}
		#endregion
		
		/// <summary>
		/// The name of the element that was specified (otherwise "").
		/// </summary>
		public string ChoiceSelectedElement { get { return _validElement; } }
		
		public override string Namespace {
		   get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}
		public override XmlObjectBase GetBase() {
			return this;
		}
	}
}
