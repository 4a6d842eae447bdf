using LiquidTechnologies.Runtime;
using Zalrevel.ManikinCapabilities;

namespace Zalrevel.ManikinCapabilitiesLib{
	/// <summary>
	/// Sequence alternative of ResponseType_Choice: a mandatory Settings element followed by two
	/// repeatable collections.
	/// </summary>
	[XmlObjectInfo((XmlObjectBase.XmlElementGroupType)0, (XmlObjectBase.XmlElementType)1, "ResponseType_Choice_Seq", "http://www.zalrevel.com/ManikinCapabilities", false, false, false)]
	public class ResponseType_Choice_Seq : XmlCommonBase {		
		#region private and protected members
///<summary>The backing store for the Settings of the ResponseType_Choice_Seq<br />XML Schema Element Component Name: Settings</summary>
			protected SettingsType m_Settings;

///<summary>The backing store for the ManikinSpecificSettings of the ResponseType_Choice_Seq<br />XML Schema Element Component Name: ManikinSpecificSettings</summary>
			protected XmlObjectCollection<ManikinSpecificSettingsType> m_ManikinSpecificSettingsCol;

///<summary>The backing store for the ManikinOptionalSettings of the ResponseType_Choice_Seq<br />XML Schema Element Component Name: ManikinOptionalSettings</summary>
			protected XmlObjectCollection<ManikinOptionalSettingsType> m_ManikinOptionalSettingsCol;
		
        #endregion
		public ResponseType_Choice_Seq()
			: base() {
			base._elementName = "ResponseType_Choice_Seq";
			Init();
		}
		
		public ResponseType_Choice_Seq(string elementName)
			: base() {
			base._elementName = elementName;
			Init();
		}		
		#region common initialisers		
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/FUNCTION[@name="Init"]/*'/>
		protected override void Init() {
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;

			// Settings is mandatory, so it is created up front with the element name "Settings"
			// and is not null after Init.
			m_Settings = new SettingsType("Settings");

			// The collections are created once here and exposed without setters. Callers change
			// their contents, never the instance.
			m_ManikinSpecificSettingsCol = new XmlObjectCollection<ManikinSpecificSettingsType>("ManikinSpecificSettings", "", 0, -1, false);

			m_ManikinOptionalSettingsCol = new XmlObjectCollection<ManikinOptionalSettingsType>("ManikinOptionalSettings", "", 0, -1, false);
		}
		
		public override object Clone() {
			ResponseType_Choice_Seq newClone = new ResponseType_Choice_Seq(_elementName);
			// The clone's own Init has already filled in a fresh Settings and empty collections.
			// Its Settings is replaced by a clone of this one, or null if this one is null.
			newClone.m_Settings = null;/* set to default */
			if(m_Settings != null) {
				newClone.m_Settings = (SettingsType)m_Settings.Clone();
			}
			// Children are cloned one by one and appended, in the same order, into the empty
			// collections the clone's Init created.
			foreach(ManikinSpecificSettingsType child in m_ManikinSpecificSettingsCol) {
				newClone.m_ManikinSpecificSettingsCol.Add((ManikinSpecificSettingsType)child.Clone());
			}
			foreach(ManikinOptionalSettingsType child in m_ManikinOptionalSettingsCol) {
				newClone.m_ManikinOptionalSettingsCol.Add((ManikinOptionalSettingsType)child.Clone());
			}			
			return (object)newClone;
		}
		#endregion

		
		protected override string TargetNamespace {
		   get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}
		#region Mandatory Element: Settings
		/// <summary>
		/// Property: This is the actual data store for the Settings of the ResponseType_Choice_Seq<br />XML Schema Element Component Name: Settings<br />There is no documentation for Settings
		///</summary>
				[ElementInfoSeqClsMnd("Settings", "", (XmlObjectBase.XmlElementType)0, typeof(SettingsType), false)]  
       
		public SettingsType Settings {
		
			get {
				return m_Settings;
			}
			set {
				// The value is stored by reference after its element name is set to "Settings".
				Throw_IfPropertyIsNull(value, "Settings");
				if(value != null) {
					this.SetElementName(value, "Settings");
				}
				m_Settings = value;
			}
		}
		#endregion
		#region Collection of Class: ManikinSpecificSettings
		/// <summary>
		/// Collection: This is the public collection for ManikinSpecificSettingsType<br />XML Schema Element Component Name: ManikinSpecificSettings
		///</summary>
		
		[ElementInfoSeqClsCol("ManikinSpecificSettings", "", (XmlObjectBase.XmlElementType)0)]
       
		public XmlObjectCollection<ManikinSpecificSettingsType> ManikinSpecificSettingsCol {
			get {
				return m_ManikinSpecificSettingsCol;
			}
		}
		#endregion
		#region Collection of Class: ManikinOptionalSettings
		/// <summary>
		/// Collection: This is the public collection for ManikinOptionalSettingsType<br />XML Schema Element Component Name: ManikinOptionalSettings
		///</summary>
		
		[ElementInfoSeqClsCol("ManikinOptionalSettings", "", (XmlObjectBase.XmlElementType)0)]
       
		public XmlObjectCollection<ManikinOptionalSettingsType> ManikinOptionalSettingsCol {
			get {
				return m_ManikinOptionalSettingsCol;
			}
		}
		#endregion
	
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
