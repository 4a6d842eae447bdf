/*
 * Holds a list of SensorType children for one capabilities XML element. Each constructor sets the
 * element name and then calls Init, which builds the collection empty. Clone makes a deep copy.
 * SensorCol hands out the live collection, so callers add and remove sensors on it directly.
 */
using LiquidTechnologies.Runtime;
using Zalrevel.ManikinCapabilities;

namespace Zalrevel.ManikinCapabilitiesLib{
	[XmlObjectInfo((XmlObjectBase.XmlElementGroupType)0, (XmlObjectBase.XmlElementType)0, "SensorsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
	public class SensorsType : XmlCommonBase {		
		#region private and protected members
///<summary>The backing store for the Sensor of the SensorsType<br />XML Schema Element Component Name: Sensor</summary>
			protected XmlObjectCollection<SensorType> m_SensorCol;
		
        #endregion
		public SensorsType()
			: base() {
			// The name used when no element name is given; the other constructor takes the name
			// from the caller.
			base._elementName = "SensorsType";
			Init();
		}
		
		public SensorsType(string elementName)
			: base() {
			base._elementName = elementName;
			Init();
		}		
		#region common initialisers		
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/FUNCTION[@name="Init"]/*'/>
		protected override void Init() {
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;

			// Init replaces the collection with a new empty one, so any sensors held before are
			// dropped.
			m_SensorCol = new XmlObjectCollection<SensorType>("Sensor", "", 1, -1, false);
		}
		
		public override object Clone() {
			SensorsType newClone = new SensorsType(_elementName);
			// Each child is cloned before it is added, so the copy shares no SensorType objects
			// with this instance.
			foreach(SensorType child in m_SensorCol) {
				newClone.m_SensorCol.Add((SensorType)child.Clone());
			}			
			return (object)newClone;
		}
		#endregion

		
		protected override string TargetNamespace {
		   get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}
		#region Collection of Class: Sensor
		/// <summary>
		/// Collection: This is the public collection for SensorType<br />XML Schema Element Component Name: Sensor
		///</summary>
		
		[ElementInfoSeqClsCol("Sensor", "", (XmlObjectBase.XmlElementType)0)]
       
		public XmlObjectCollection<SensorType> SensorCol {
			get {
				return m_SensorCol;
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
