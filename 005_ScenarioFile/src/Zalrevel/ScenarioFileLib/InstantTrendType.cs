#pragma warning disable
using System;
namespace Zalrevel.ScenarioFileLib {
	/// <summary>
	/// Trend curve with a shape and a duration. Both attributes are always present. There are no
	/// IsValid flags, so the getters never throw.
	/// </summary>
	[LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XetElement, "InstantTrendType", @"http://www.zalrevel.com/Scenario", true, false, false)]
	public class InstantTrendType : Zalrevel.ScenarioFile.XmlCommonBase  {
		protected Enumerations.TrendCurveEnum m_CurveType;
		/// <summary>
		/// Duration of the curve, takes an unsigned integer in seconds
		/// </summary>
		protected System.UInt32 m_Duration_Seconds;

		public InstantTrendType()  {
			_elementName = "InstantTrendType";
			Init();
		}

		public InstantTrendType(System.String elementName)  {
		_elementName = elementName;
			Init();
		}


		protected override void Init()  {
			// Reset the modified indicator for all elements in this scope
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// Defaults are a LINEAR curve of 0 seconds.
			m_CurveType = Enumerations.TrendCurveEnum.LINEAR;
			m_Duration_Seconds = 0;
			
		}
		
		#region Operations
		/// <summary>
		/// Only value fields are held, so copying them gives a fully independent copy.
		/// </summary>
		public override object Clone()  {
			InstantTrendType obj = new InstantTrendType(_elementName);
			obj.m_CurveType = m_CurveType;
			obj.m_Duration_Seconds = m_Duration_Seconds;
			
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
		/// Enum values are read and written through the named converter methods on Enumerations.
		/// Renaming those methods breaks this mapping.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnumAttribute("CurveType", "", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", null)]
		public Enumerations.TrendCurveEnum CurveType {
			get {
				return m_CurveType;
			}
			set {
				m_CurveType = value;
				NotifyPropertyChanged("CurveType");
			}
		}
		
		/// <summary>
		/// Duration of the curve, takes an unsigned integer in seconds
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Duration_Seconds", "", LiquidTechnologies.Runtime.Conversions.ConversionType.CtUi4, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.BrCollapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public System.UInt32 Duration_Seconds  {
			get {
				return m_Duration_Seconds;
			}
			set {
				m_Duration_Seconds = value;
				NotifyPropertyChanged("Duration_Seconds");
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
		
	}// !InstantTrendType



}
