/*
 * Holds four double values, the maximum, minimum, step size and default alarm limit, as one XML
 * element of the scenario namespace, built on XmlCommonBase and the LiquidTechnologies runtime.
 * Both constructors set the element name first and then call Init, which sets every value to zero,
 * so a new object reads 0 for all four. Each property setter stores its value and raises
 * NotifyPropertyChanged with the property name. Clone builds a fresh object under the same element
 * name and copies the four values across. The element attributes on the properties tell the
 * runtime which child element each value maps to.
 */
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, "AlarmLimitType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class AlarmLimitType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		#region declarations

		/// <summary>
		/// Backing fields for the four values. Unlike the optional values in AlarmType, they carry
		/// no validity flag, so each getter returns the stored number, which is 0 until it is set.
		/// </summary>
		protected double m_MaxValue;
		protected double m_MinValue;
		protected double m_StepSize;
		protected double m_DefaultAlarmLimit;

		#endregion
		#region constructors

		public AlarmLimitType()
		{
			_elementName = "AlarmLimitType";

			Init();
		}
		
		/// <summary>
		/// Lets a parent store this object under a different element name. Clone uses this
		/// constructor so the copy keeps the original's name.
		/// </summary>
		public AlarmLimitType(string elementName)
		{
			_elementName = elementName;

			Init();
		}
        #endregion
        
        #region methods
	
		/// <summary>
		/// Called by both constructors after _elementName is set, so it runs once for every new
		/// instance, clones included.
		/// </summary>
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_MaxValue	= 0;
			m_MinValue	= 0;
			m_StepSize	= 0;
			m_DefaultAlarmLimit	= 0;
		}

		/// <summary>
		/// The constructor runs Init first, so the copy starts at zeros and is then overwritten
		/// field by field. All fields are doubles, so the copy shares no state with the original.
		/// </summary>
		public override object Clone()
		{
			AlarmLimitType returnValue = new AlarmLimitType(_elementName);

			returnValue.m_MaxValue = m_MaxValue;
			returnValue.m_MinValue = m_MinValue;
			returnValue.m_StepSize = m_StepSize;
			returnValue.m_DefaultAlarmLimit = m_DefaultAlarmLimit;

			return returnValue;
		}
		
		#endregion
		#region Namespace Info

		/// <summary>Returns the Namespace for the element - the value is computed based on the options being used</summary>
		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}
		
		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		#endregion
		#region Properties
		/// <summary>
		/// Maintains the storage for the MaxValue property
		/// <para>Type: LiquidTechnologies.Runtime.XmlDouble</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimMnd("MaxValue", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.@Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public double MaxValue
		{
			get { return (m_MaxValue); }
			// Any double is stored as given, including negative, NaN or infinite values. None of
			// the setters compares MinValue with MaxValue or checks StepSize.
			set { m_MaxValue = value; NotifyPropertyChanged("MaxValue"); }
		}
		
		/// <summary>
		/// Maintains the storage for the MinValue property
		/// <para>Type: LiquidTechnologies.Runtime.XmlDouble</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimMnd("MinValue", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.@Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public double MinValue
		{
			get { return (m_MinValue); }
			set { m_MinValue = value; NotifyPropertyChanged("MinValue"); }
		}
		
		/// <summary>
		/// Maintains the storage for the StepSize property
		/// <para>Type: LiquidTechnologies.Runtime.XmlDouble</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimMnd("StepSize", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.@Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public double StepSize
		{
			get { return (m_StepSize); }
			set { m_StepSize = value; NotifyPropertyChanged("StepSize"); }
		}
		
		/// <summary>
		/// Maintains the storage for the DefaultAlarmLimit property
		/// <para>Type: LiquidTechnologies.Runtime.XmlDouble</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimMnd("DefaultAlarmLimit", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.@Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public double DefaultAlarmLimit
		{
			get { return (m_DefaultAlarmLimit); }
			set { m_DefaultAlarmLimit = value; NotifyPropertyChanged("DefaultAlarmLimit"); }
		}
		#endregion
		#region GetBase
		public override XmlObjectBase GetBase()
		{
			 return (this);
		}
		#endregion
	}
}
