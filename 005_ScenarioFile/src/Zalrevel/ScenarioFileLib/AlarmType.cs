/*
 * Groups an optional high and low alarm limit with two optional settings, a severity flag and an
 * alarm text, as one XML element. The two limits are nullable child AlarmLimitType objects.
 * AlarmsAreSevere and AlarmText each pair a value with an IsValid flag that marks whether the
 * value is present. Init leaves every part absent. Setting a value turns its flag on, and reading
 * a value whose flag is off throws LtInvalidStateException. Clone copies the flags and values and
 * clones each non-null limit, so the copy holds no child object of the original.
 */
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, "AlarmType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class AlarmType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		#region declarations

		protected AlarmLimitType m_HighAlarm;
		protected AlarmLimitType m_LowAlarm;
		/// <summary>
		/// Validity flags for the two optional values. False means the value is absent and its
		/// getter throws.
		/// </summary>
		protected bool m_IsValidAlarmsAreSevere;
		protected bool m_AlarmsAreSevere;
		protected bool m_IsValidAlarmText;
		protected string m_AlarmText;

		#endregion
		#region constructors

		public AlarmType()
		{
			_elementName = "AlarmType";

			Init();
		}
		
		public AlarmType(string elementName)
		{
			_elementName = elementName;

			Init();
		}
        #endregion
        
        #region methods
	
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_HighAlarm	= null;
			m_LowAlarm	= null;
			m_AlarmsAreSevere	= false;
			m_IsValidAlarmsAreSevere = false;
			m_AlarmText	= "";
			m_IsValidAlarmText = false;
		}

		public override object Clone()
		{
			AlarmType returnValue = new AlarmType(_elementName);

			// Each limit is cloned rather than shared, so changing a limit on the copy leaves the
			// original unchanged. A null limit stays null.
			returnValue.m_HighAlarm = null; if (m_HighAlarm != null) returnValue.m_HighAlarm = (AlarmLimitType)m_HighAlarm.Clone();
			returnValue.m_LowAlarm = null; if (m_LowAlarm != null) returnValue.m_LowAlarm = (AlarmLimitType)m_LowAlarm.Clone();
			returnValue.m_AlarmsAreSevere = m_AlarmsAreSevere;
			returnValue.m_IsValidAlarmsAreSevere = m_IsValidAlarmsAreSevere;
			returnValue.m_AlarmText = m_AlarmText;
			returnValue.m_IsValidAlarmText = m_IsValidAlarmText;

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
		/// Maintains the storage for the HighAlarm property
		/// <para>Type: ScenarioFileLib.AlarmLimitType</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("HighAlarm", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, typeof(Zalrevel.ScenarioFileLib.AlarmLimitType))]

		public AlarmLimitType HighAlarm
		{
			get 
			{
				return (m_HighAlarm);
			}
			set 
			{ 
				// A null value clears the limit. A non-null value is passed to SetElementName with
				// the tag "HighAlarm" before it is stored, and the object is kept by reference,
				// not copied.
				if (value == null) m_HighAlarm = null; else { this.SetElementName(value, "HighAlarm"); m_HighAlarm = value; }
				NotifyPropertyChanged("HighAlarm"); 
			}
		}
		
		/// <summary>
		/// Maintains the storage for the LowAlarm property
		/// <para>Type: ScenarioFileLib.AlarmLimitType</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("LowAlarm", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, typeof(Zalrevel.ScenarioFileLib.AlarmLimitType))]

		public AlarmLimitType LowAlarm
		{
			get 
			{
				return (m_LowAlarm);
			}
			set 
			{ 
				// Follows the same steps as HighAlarm, using the tag "LowAlarm".
				if (value == null) m_LowAlarm = null; else { this.SetElementName(value, "LowAlarm"); m_LowAlarm = value; }
				NotifyPropertyChanged("LowAlarm"); 
			}
		}
		
		/// <summary>
		/// Maintains the storage for the AlarmsAreSevere property
		/// <para>Type: LiquidTechnologies.Runtime.XmlBoolean</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimOpt("AlarmsAreSevere", "", "IsValidAlarmsAreSevere", null, LiquidTechnologies.Runtime.Conversions.ConversionType.@Boolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public bool AlarmsAreSevere
		{
			get 
			{
				// Reading before any set, or after IsValidAlarmsAreSevere was turned off, throws
				// instead of returning false.
				if (!m_IsValidAlarmsAreSevere)  throw new LtInvalidStateException("The Property AlarmsAreSevere is not valid. Set AlarmsAreSevereValid = true"); 
				return (m_AlarmsAreSevere);
			}
			set 
			{ 
				m_IsValidAlarmsAreSevere = true;
				m_AlarmsAreSevere = value; 
				NotifyPropertyChanged("AlarmsAreSevere"); 
			}
		}
		
		public bool IsValidAlarmsAreSevere
		{
			get 
			{
				return m_IsValidAlarmsAreSevere;
			}
			set
			{
				 // Only a real change of the flag has an effect, and either way the value is reset
				 // to false. Turning the flag on makes AlarmsAreSevere readable as false, and
				 // turning it off discards the stored value. Setting the flag to its current value
				 // does nothing, and no change notification is raised here.
				 if (!value.Equals(m_IsValidAlarmsAreSevere))
				 {
					 m_AlarmsAreSevere = false;
					 m_IsValidAlarmsAreSevere = value;
				 }
			}
		}
		
		/// <summary>
		/// Maintains the storage for the AlarmText property
		/// <para>Type: LiquidTechnologies.Runtime.XmlString</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimOpt("AlarmText", "", "IsValidAlarmText", null, LiquidTechnologies.Runtime.Conversions.ConversionType.@String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
		public string AlarmText
		{
			get 
			{
				if (!m_IsValidAlarmText)  throw new LtInvalidStateException("The Property AlarmText is not valid. Set AlarmTextValid = true"); 
				return (m_AlarmText);
			}
			set 
			{ 
				// The text goes through WhitespaceUtils.Preserve before it is stored, matching the
				// Preserve rule in the attribute. An empty string is stored and counts as present.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value); 
				m_IsValidAlarmText = true;
				m_AlarmText = value; 
				NotifyPropertyChanged("AlarmText"); 
			}
		}
		
		public bool IsValidAlarmText
		{
			get 
			{
				return m_IsValidAlarmText;
			}
			set
			{
				 // Example: after AlarmText = "Check line", setting IsValidAlarmText = false
				 // clears the text to "" and makes the getter throw. Setting the flag back to true
				 // makes AlarmText read "", not the old text.
				 if (!value.Equals(m_IsValidAlarmText))
				 {
					 m_AlarmText = "";
					 m_IsValidAlarmText = value;
				 }
			}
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
