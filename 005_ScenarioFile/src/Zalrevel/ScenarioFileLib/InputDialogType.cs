#pragma warning disable
using System;
namespace Zalrevel.ScenarioFileLib {
	/// <summary>
	/// Represents a scenario modal dialog that show up when during a scenario
	/// </summary>
	[LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, "InputDialogType", @"http://www.zalrevel.com/Scenario", true, false, false)]
	public class InputDialogType : Zalrevel.ScenarioFile.XmlCommonBase  {
		/// <summary>
		/// Identifier of the dialogue
		/// </summary>
		protected System.String m_DialogName;
		/// <summary>
		///  Indicates if the dialogue should accept text and show a text field. 
		/// </summary>
		protected System.Boolean m_UseTextInput;
		/// <summary>
		/// Set this value to true for documentation/reporting reasons if this dialog should be shown on the instructor client.
		/// </summary>
		protected System.Boolean m_ShowOnInstructorClient;
		/// <summary>
		/// Set this value to true for documentation/reporting reasons if this dialog should be shown on the primary monitor.
		/// </summary>
		protected System.Boolean m_ShowOnPM;
		/// <summary>
		/// Set to true if the dialog's Content-element contains HTML.
		/// </summary>
		protected System.Boolean m_ContentIsHtml;
		/// <summary>
		/// If set to false, only the first registering instructor can interact with the control.
		/// </summary>
		protected System.Boolean m_AllowMultipleRegistrators;
		/// <summary>
		/// Color index. Defines the background color of the control. Takes values 0 to 5, 0="Red"; 1="Blue"; 2="Green"; 3="White"; 4="Black, 5="Grey"
		/// </summary>
		protected System.UInt32 m_ColorIndex;
		/// <summary>
		/// Tells if the property ColorIndex is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidColorIndex;
		/// <summary>
		/// QuickTime mp4 filename of video to be displayed in the lower half of dialog
		/// </summary>
		protected System.String m_MediaFileName;
		/// <summary>
		/// Tells if the property MediaFileName is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidMediaFileName;
		/// <summary>
		/// Height in pixels of media content. 
		/// </summary>
		protected System.UInt32 m_MediaHeight;
		/// <summary>
		/// Tells if the property MediaHeight is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidMediaHeight;
		/// <summary>
		/// Width in pixels of media content. 
		/// </summary>
		protected System.UInt32 m_MediaWidth;
		/// <summary>
		/// Tells if the property MediaWidth is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidMediaWidth;
		/// <summary>
		/// Since the dialog is asynchronous, the scenario will keep running and physiological responses are tracking. Set this value to true to pause the scenario while the dialog is shown.
		/// </summary>
		protected System.Boolean m_PauseWhileShown;
		/// <summary>
		/// Tells if the property PauseWhileShown is assigned a value
		/// </summary>
		protected System.Boolean m_IsValidPauseWhileShown;
		/// <summary>
		/// The title of the dialog
		/// </summary>
		protected TranslatableStringType m_Title;
		/// <summary>
		/// Dialog content
		/// </summary>
		protected TranslatableStringType m_Content;
		/// <summary>
		/// Buttons shown on the dialog
		/// </summary>
		protected ButtonsType m_Buttons;
		/// <summary>
		/// (Optional) Specifies what reporter roles are able to see this element (and its children).
		/// </summary>
		protected ReporterRoleIdsType m_ReporterRoleIds;

		/// <summary>
		/// Default element name is the type name. Use the overload below when this object sits in a
		/// parent under a different element name.
		/// </summary>
		public InputDialogType()  {
			_elementName = "InputDialogType";
			Init();
		}

		/// <summary>
		/// Takes the element name this object is written under, as parents do for their children,
		/// e.g. new TranslatableStringType("Title"). Clone passes the current name here so a copy
		/// keeps it.
		/// </summary>
		public InputDialogType(System.String elementName)  {
		_elementName = elementName;
			Init();
		}


		/// <summary>
		/// Puts every field back to its default. Optional attributes start with their IsValid flag
		/// false, so reading them throws until a value is assigned. Mandatory child elements are
		/// created empty so their getters return an object on a fresh instance. The optional
		/// ReporterRoleIds starts null.
		/// </summary>
		protected override void Init()  {
			// Reset the modified indicator for all elements in this scope
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_DialogName = "";
			m_UseTextInput = false;
			m_ShowOnInstructorClient = false;
			m_ShowOnPM = false;
			m_ContentIsHtml = false;
			m_AllowMultipleRegistrators = false;
			// Each optional attribute is a value and flag pair. While the flag is false the value
			// is held at its type default.
			m_ColorIndex = 0;
			m_IsValidColorIndex = false;
			m_MediaFileName = "";
			m_IsValidMediaFileName = false;
			m_MediaHeight = 0;
			m_IsValidMediaHeight = false;
			m_MediaWidth = 0;
			m_IsValidMediaWidth = false;
			m_PauseWhileShown = false;
			m_IsValidPauseWhileShown = false;
			
			// Each child is built with the element name it is written under in this object.
			m_Title = new TranslatableStringType("Title");
			m_Content = new TranslatableStringType("Content");
			m_Buttons = new ButtonsType("Buttons");
			m_ReporterRoleIds = null;
		}
		
		#region Operations
		/// <summary>
		/// Deep copy. Value fields and IsValid flags are copied as they are, and each child element
		/// is cloned rather than shared, so edits to the copy do not reach the original.
		/// </summary>
		public override object Clone()  {
			InputDialogType obj = new InputDialogType(_elementName);
			obj.m_DialogName = m_DialogName;
			obj.m_UseTextInput = m_UseTextInput;
			obj.m_ShowOnInstructorClient = m_ShowOnInstructorClient;
			obj.m_ShowOnPM = m_ShowOnPM;
			obj.m_ContentIsHtml = m_ContentIsHtml;
			obj.m_AllowMultipleRegistrators = m_AllowMultipleRegistrators;
			obj.m_ColorIndex = m_ColorIndex;
			obj.m_IsValidColorIndex = m_IsValidColorIndex;
			obj.m_MediaFileName = m_MediaFileName;
			obj.m_IsValidMediaFileName = m_IsValidMediaFileName;
			obj.m_MediaHeight = m_MediaHeight;
			obj.m_IsValidMediaHeight = m_IsValidMediaHeight;
			obj.m_MediaWidth = m_MediaWidth;
			obj.m_IsValidMediaWidth = m_IsValidMediaWidth;
			obj.m_PauseWhileShown = m_PauseWhileShown;
			obj.m_IsValidPauseWhileShown = m_IsValidPauseWhileShown;
			
			// Reset first because the new object's Init already created a fresh child. A null
			// source child then stays null in the copy instead of being replaced by that empty
			// child.
			obj.m_Title = null;
			if (m_Title != null) obj.m_Title = (TranslatableStringType) m_Title.Clone();
			
			obj.m_Content = null;
			if (m_Content != null) obj.m_Content = (TranslatableStringType) m_Content.Clone();
			
			obj.m_Buttons = null;
			if (m_Buttons != null) obj.m_Buttons = (ButtonsType) m_Buttons.Clone();
			
			obj.m_ReporterRoleIds = null;
			if (m_ReporterRoleIds != null) obj.m_ReporterRoleIds = (ReporterRoleIdsType) m_ReporterRoleIds.Clone();
			
			return obj;
		}
		
		#endregion
		
		/// <summary>
		/// Must match the namespace in the class attribute and in Namespace.
		/// </summary>
		protected override string TargetNamespace {
			// Returns the target namespace for this element
			get {
				return @"http://www.zalrevel.com/Scenario";
			}
		}
	/// <summary>
	/// Identifier of the dialogue
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("DialogName", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrPreserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.String DialogName  {
			get {
				return m_DialogName;
			}
			set {
				// Whitespace in the dialog name is kept as given, matching the BrPreserve rule on
				// the attribute.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_DialogName = value;
				NotifyPropertyChanged("DialogName");
			}
		}
		
	/// <summary>
	///  Indicates if the dialogue should accept text and show a text field. 
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("UseTextInput", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.Boolean UseTextInput  {
			get {
				return m_UseTextInput;
			}
			set {
				m_UseTextInput = value;
				NotifyPropertyChanged("UseTextInput");
			}
		}
		
	/// <summary>
	/// Set this value to true for documentation/reporting reasons if this dialog should be shown on the instructor client.
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ShowOnInstructorClient", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.Boolean ShowOnInstructorClient  {
			get {
				return m_ShowOnInstructorClient;
			}
			set {
				m_ShowOnInstructorClient = value;
				NotifyPropertyChanged("ShowOnInstructorClient");
			}
		}
		
	/// <summary>
	/// Set this value to true for documentation/reporting reasons if this dialog should be shown on the primary monitor.
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ShowOnPM", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.Boolean ShowOnPM  {
			get {
				return m_ShowOnPM;
			}
			set {
				m_ShowOnPM = value;
				NotifyPropertyChanged("ShowOnPM");
			}
		}
		
	/// <summary>
	/// Set to true if the dialog's Content-element contains HTML.
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ContentIsHtml", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.Boolean ContentIsHtml  {
			get {
				return m_ContentIsHtml;
			}
			set {
				m_ContentIsHtml = value;
				NotifyPropertyChanged("ContentIsHtml");
			}
		}
		
	/// <summary>
	/// If set to false, only the first registering instructor can interact with the control.
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("AllowMultipleRegistrators", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.Boolean AllowMultipleRegistrators  {
			get {
				return m_AllowMultipleRegistrators;
			}
			set {
				m_AllowMultipleRegistrators = value;
				NotifyPropertyChanged("AllowMultipleRegistrators");
			}
		}
		
	/// <summary>
	/// Color index. Defines the background color of the control. Takes values 0 to 5, 0="Red"; 1="Blue"; 2="Green"; 3="White"; 4="Black, 5="Grey"
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ColorIndex", "", "IsValidColorIndex", LiquidTechnologies.Runtime.Conversions.ConversionType.CtUi4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.UInt32 ColorIndex  {
			get {
				// Optional attribute: reading it before a value is assigned, or after
				// IsValidColorIndex was set false, throws LtInvalidStateException. Check
				// IsValidColorIndex first.
				if (m_IsValidColorIndex==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
				return m_ColorIndex;
			}
			set {
				// Assigning any value, including 0, marks the attribute as present.
				m_IsValidColorIndex = true;
				m_ColorIndex = value;
				NotifyPropertyChanged("ColorIndex");
			}
		}
		///<summary>
		/// Tells if the property ColorIndex is assigned a value
		///</summary>
		public System.Boolean IsValidColorIndex {
			get {
				return m_IsValidColorIndex;
			}
			set {
				// Only a real change of the flag acts, and it always resets the value to 0.
				// Setting the flag true therefore yields ColorIndex 0, not an earlier value.
				// Setting it to its current state leaves the value untouched.
				if (value != m_IsValidColorIndex) {
					m_ColorIndex = 0;
					m_IsValidColorIndex = value;
				}
			}
		}
		
	/// <summary>
	/// QuickTime mp4 filename of video to be displayed in the lower half of dialog
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", LiquidTechnologies.Runtime.Conversions.ConversionType.CtString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrPreserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.String MediaFileName  {
			get {
				if (m_IsValidMediaFileName==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
				return m_MediaFileName;
			}
			set {
				// Whitespace is kept as given, like DialogName. An empty string still counts as a
				// set value once assigned.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
				m_MediaFileName = value;
				NotifyPropertyChanged("MediaFileName");
			}
		}
		///<summary>
		/// Tells if the property MediaFileName is assigned a value
		///</summary>
		public System.Boolean IsValidMediaFileName {
			get {
				return m_IsValidMediaFileName;
			}
			set {
				// A change of flag in either direction clears the file name to an empty string.
				if (value != m_IsValidMediaFileName) {
					m_MediaFileName = "";
					m_IsValidMediaFileName = value;
				}
			}
		}
		
	/// <summary>
	/// Height in pixels of media content. 
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", LiquidTechnologies.Runtime.Conversions.ConversionType.CtUi4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.UInt32 MediaHeight  {
			get {
				if (m_IsValidMediaHeight==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
				return m_MediaHeight;
			}
			set {
				m_IsValidMediaHeight = true;
				m_MediaHeight = value;
				NotifyPropertyChanged("MediaHeight");
			}
		}
		///<summary>
		/// Tells if the property MediaHeight is assigned a value
		///</summary>
		public System.Boolean IsValidMediaHeight {
			get {
				return m_IsValidMediaHeight;
			}
			set {
				// Same rule as IsValidColorIndex: a change of flag resets the height to 0.
				if (value != m_IsValidMediaHeight) {
					m_MediaHeight = 0;
					m_IsValidMediaHeight = value;
				}
			}
		}
		
	/// <summary>
	/// Width in pixels of media content. 
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", LiquidTechnologies.Runtime.Conversions.ConversionType.CtUi4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.UInt32 MediaWidth  {
			get {
				if (m_IsValidMediaWidth==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
				return m_MediaWidth;
			}
			set {
				m_IsValidMediaWidth = true;
				m_MediaWidth = value;
				NotifyPropertyChanged("MediaWidth");
			}
		}
		///<summary>
		/// Tells if the property MediaWidth is assigned a value
		///</summary>
		public System.Boolean IsValidMediaWidth {
			get {
				return m_IsValidMediaWidth;
			}
			set {
				// A change of flag resets the width to 0. Width and height have separate flags, so
				// one can be set without the other.
				if (value != m_IsValidMediaWidth) {
					m_MediaWidth = 0;
					m_IsValidMediaWidth = value;
				}
			}
		}
		
	/// <summary>
	/// Since the dialog is asynchronous, the scenario will keep running and physiological responses are tracking. Set this value to true to pause the scenario while the dialog is shown.
	/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("PauseWhileShown", "", "IsValidPauseWhileShown", LiquidTechnologies.Runtime.Conversions.ConversionType.CtBoolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.Boolean PauseWhileShown  {
			get {
				if (m_IsValidPauseWhileShown==false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property PauseWhileShown is not valid. Set PauseWhileShownValid = true");
				return m_PauseWhileShown;
			}
			set {
				m_IsValidPauseWhileShown = true;
				m_PauseWhileShown = value;
				NotifyPropertyChanged("PauseWhileShown");
			}
		}
		///<summary>
		/// Tells if the property PauseWhileShown is assigned a value
		///</summary>
		public System.Boolean IsValidPauseWhileShown {
			get {
				return m_IsValidPauseWhileShown;
			}
			set {
				// A change of flag resets the value to false. Turning the flag on without
				// assigning therefore yields false.
				if (value != m_IsValidPauseWhileShown) {
					m_PauseWhileShown = false;
					m_IsValidPauseWhileShown = value;
				}
			}
		}
		
	/// <summary>
	/// The title of the dialog
	/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsMndAttribute("Title", @"", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, typeof(TranslatableStringType), false)]
		 public TranslatableStringType Title  {
			get {
				return m_Title;
			}
			set {
				Throw_IfPropertyIsNull(value, "Title");
				// Gives the assigned object the element name Title, so it is written under this
				// element whatever name it was created with.
				if (value != null) SetElementName(value, "Title");
				m_Title = value;
				NotifyPropertyChanged("Title");
			}
		}
		
	/// <summary>
	/// Dialog content
	/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsMndAttribute("Content", @"", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, typeof(TranslatableStringType), false)]
		 public TranslatableStringType Content  {
			get {
				return m_Content;
			}
			set {
				Throw_IfPropertyIsNull(value, "Content");
				if (value != null) SetElementName(value, "Content");
				m_Content = value;
				NotifyPropertyChanged("Content");
			}
		}
		
	/// <summary>
	/// Buttons shown on the dialog
	/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsMndAttribute("Buttons", @"", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, typeof(ButtonsType), true)]
		 public ButtonsType Buttons  {
			get {
				return m_Buttons;
			}
			set {
				Throw_IfPropertyIsNull(value, "Buttons");
				// Same renaming as Title, here to Buttons.
				if (value != null) SetElementName(value, "Buttons");
				m_Buttons = value;
				NotifyPropertyChanged("Buttons");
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
				// Null is accepted because this element is optional, unlike Title, Content and
				// Buttons. Only a non-null value is renamed.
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
			// Same namespace as TargetNamespace and the class attribute; change all three
			// together.
			get {
				return @"http://www.zalrevel.com/Scenario";
			}
		}
		
		/// <summary>
		/// The object is its own XmlObjectBase; no wrapper is involved.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() {
			return this;
		}
		
	}// !InputDialogType



}
