/*
 * Holds the data of one VocalSoundResponseType XML element: a sound file name, a delay, a repeat
 * count, an interval, a volume and two queue flags. Every value except Repeat is paired with a
 * validity flag. Init sets the defaults. A setter stores the value, marks it valid and raises a
 * property-changed notification, and a getter throws LtInvalidStateException while its flag is
 * false. The attribute on each property names the XML attribute, its flag property, conversion
 * type, whitespace rule and default text, and those defaults match what Init sets.
 */
namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// XmlFile:	VocalSoundResponseType
	/// Element:	VocalSoundResponseType
	/// </summary>

	[LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.XsSequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.XsComplexType, @"VocalSoundResponseType", @"http://www.zalrevel.com/Scenario", true, true, false)]
	public class VocalSoundResponseType: Zalrevel.ScenarioFile.XmlCommonBase, Zalrevel.ScenarioFileLib.IResponseType
	{
		/// <summary>
		/// Each m_IsValid flag records whether its paired value is set; the getter for that value
		/// throws while the flag is false.
		/// </summary>
		protected System.Boolean	m_IsValidDelay_Seconds;
		protected System.UInt32	m_Delay_Seconds;
		protected System.Boolean	m_IsValidFileName;
		protected System.String	m_FileName;
		/// <summary>
		/// Repeat has no validity flag, so it can always be read and it starts at 0.
		/// </summary>
		protected System.Int32	m_Repeat;
		protected System.Boolean	m_IsValidInterval_Seconds;
		protected System.UInt32	m_Interval_Seconds;
		protected System.Boolean	m_IsValidVolume_Percent;
		protected System.UInt32	m_Volume_Percent;
		protected System.Boolean	m_IsValidQueue;
		protected System.Boolean	m_Queue;
		protected System.Boolean	m_IsValidClearQueue;
		protected System.Boolean	m_ClearQueue;
	

        /// <summary>
        /// Uses the type name as the element name, then Init applies the defaults.
        /// </summary>
        public VocalSoundResponseType()
        {
            _elementName = "VocalSoundResponseType";
            Init();
        }

        /// <summary>
        /// Used be derived classes to override the element name. 
        /// </summary>
        public VocalSoundResponseType(string elementName)
        {
            _elementName = elementName;
            Init();
        }
        /// <summary>
        /// Both constructors call this, so an instance made through either one starts with these
        /// defaults.
        /// </summary>
        protected override void Init()
        {
		    // Touching the registration makes sure the license is registered first.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

			// The default is parsed from its schema text "0" with whitespace collapsed rather than
			// written as a literal. The result is 0 and the flag is set, so Delay_Seconds reads 0
			// on a new instance.
			m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString(("0"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
			m_IsValidDelay_Seconds = true;

			m_FileName = ("");
			// FileName is the only value here that starts invalid, so reading it before it is set
			// or loaded throws.
			m_IsValidFileName = false;

			m_Repeat = 0;

			m_Interval_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString(("0"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
			m_IsValidInterval_Seconds = true;

			// Volume defaults to 100, matching the default text in its attribute.
			m_Volume_Percent = LiquidTechnologies.Runtime.Conversions.ui4FromString(("100"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
			m_IsValidVolume_Percent = true;

			m_Queue = LiquidTechnologies.Runtime.Conversions.booleanFromString(("false"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
			m_IsValidQueue = true;

			m_ClearQueue = LiquidTechnologies.Runtime.Conversions.booleanFromString(("false"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
			m_IsValidClearQueue = true;
        }

        // Copy the data, but not the event handlers.
		public override System.Object Clone()
		{
			// The replica is built with the same element name, so a copy of an instance created
			// with a custom name keeps that name. Fields are assigned directly, bypassing the
			// setters, so no notifications are raised.
			Zalrevel.ScenarioFileLib.VocalSoundResponseType objReplica = new Zalrevel.ScenarioFileLib.VocalSoundResponseType(_elementName);
			objReplica.m_Delay_Seconds = m_Delay_Seconds;
            objReplica.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
			objReplica.m_FileName = m_FileName;
            objReplica.m_IsValidFileName = m_IsValidFileName;
			objReplica.m_Repeat = m_Repeat;
			objReplica.m_Interval_Seconds = m_Interval_Seconds;
            objReplica.m_IsValidInterval_Seconds = m_IsValidInterval_Seconds;
			objReplica.m_Volume_Percent = m_Volume_Percent;
            objReplica.m_IsValidVolume_Percent = m_IsValidVolume_Percent;
			objReplica.m_Queue = m_Queue;
            objReplica.m_IsValidQueue = m_IsValidQueue;
			objReplica.m_ClearQueue = m_ClearQueue;
            objReplica.m_IsValidClearQueue = m_IsValidClearQueue;
			return objReplica;
		}

        protected override string TargetNamespace
        {
            get { return @"http://www.zalrevel.com/Scenario";}
        }

		/// <summary>
		/// The third argument names the flag property and the last gives the default text, here
		/// "0", the same value Init sets.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.XSUNSIGNEDINT, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1,"0")]
		public System.UInt32		Delay_Seconds 
		{ 
			get 
			{ 
            	// If this assert fails please set Delay_SecondsValid to true
            	if (!m_IsValidDelay_Seconds) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
			 
				return m_Delay_Seconds;
			} 
			set 
			{
                // The flag is set before the value so the getter no longer throws once the value
                // is stored, and listeners are notified last.
                m_IsValidDelay_Seconds = true;
				m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
			} 
		}
		public System.Boolean IsValidDelay_Seconds 
		{ 
			get 
			{ 
				return m_IsValidDelay_Seconds;
			} 
			set 
			{ 
                // Only a change of flag does anything, and it always resets the value to its
                // default. For example, setting IsValidDelay_Seconds to false while Delay_Seconds
                // is 30 leaves 0 and an invalid flag. Setting it back to true gives 0, not 30. No
                // property-changed notification is raised here.
                if (value != m_IsValidDelay_Seconds)
				{
					m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString(("0"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
					m_IsValidDelay_Seconds = value;
                }
			} 
		}
		/// <summary>
		/// FileName has no default text, so the last argument is null and the whitespace rule is
		/// PRESERVE.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("FileName", "", "IsValidFileName", LiquidTechnologies.Runtime.Conversions.ConversionType.XSSTRING, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1,null)]
		public System.String		FileName 
		{ 
			get 
			{ 
            	// If this assert fails please set FileNameValid to true
            	if (!m_IsValidFileName) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property FileName is not valid. Set FileNameValid = true");
			 
				return m_FileName;
			} 
			set 
			{
				// The value passes through the runtime's preserve rule before storing, consistent
				// with the PRESERVE rule in the attribute.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_IsValidFileName = true;
				m_FileName = value;
                NotifyPropertyChanged("FileName");
			} 
		}
		public System.Boolean IsValidFileName 
		{ 
			get 
			{ 
				return m_IsValidFileName;
			} 
			set 
			{ 
                if (value != m_IsValidFileName)
				{
					// Toggling the flag in either direction clears FileName to an empty string.
					m_FileName = ("");
					m_IsValidFileName = value;
                }
			} 
		}
		/// <summary>
		/// This attribute form has no flag-property argument, matching Repeat's lack of a validity
		/// field.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Repeat", "", LiquidTechnologies.Runtime.Conversions.ConversionType.XSINT, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1,null)]
		public System.Int32		Repeat 
		{ 
			get 
			{ 
				return m_Repeat;
			} 
			set 
			{
				// Unlike the other setters there is no flag to set, since Repeat is always valid.
				m_Repeat = value;
                NotifyPropertyChanged("Repeat");
			} 
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Interval_Seconds", "", "IsValidInterval_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.XSUNSIGNEDINT, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1,"0")]
		public System.UInt32		Interval_Seconds 
		{ 
			get 
			{ 
            	// If this assert fails please set Interval_SecondsValid to true
            	if (!m_IsValidInterval_Seconds) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Interval_Seconds is not valid. Set Interval_SecondsValid = true");
			 
				return m_Interval_Seconds;
			} 
			set 
			{
                m_IsValidInterval_Seconds = true;
				m_Interval_Seconds = value;
                NotifyPropertyChanged("Interval_Seconds");
			} 
		}
		public System.Boolean IsValidInterval_Seconds 
		{ 
			get 
			{ 
				return m_IsValidInterval_Seconds;
			} 
			set 
			{ 
                if (value != m_IsValidInterval_Seconds)
				{
					// Resets to 0, the same default as in Init and the attribute.
					m_Interval_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString(("0"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
					m_IsValidInterval_Seconds = value;
                }
			} 
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Volume_Percent", "", "IsValidVolume_Percent", LiquidTechnologies.Runtime.Conversions.ConversionType.XSUNSIGNEDINT, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1,"100")]
		public System.UInt32		Volume_Percent 
		{ 
			get 
			{ 
            	// If this assert fails please set Volume_PercentValid to true
            	if (!m_IsValidVolume_Percent) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Volume_Percent is not valid. Set Volume_PercentValid = true");
			 
				return m_Volume_Percent;
			} 
			set 
			{
                m_IsValidVolume_Percent = true;
				m_Volume_Percent = value;
                NotifyPropertyChanged("Volume_Percent");
			} 
		}
		public System.Boolean IsValidVolume_Percent 
		{ 
			get 
			{ 
				return m_IsValidVolume_Percent;
			} 
			set 
			{ 
                if (value != m_IsValidVolume_Percent)
				{
					// Resets to 100, not 0, since that is this value's default.
					m_Volume_Percent = LiquidTechnologies.Runtime.Conversions.ui4FromString(("100"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
					m_IsValidVolume_Percent = value;
                }
			} 
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Queue", "", "IsValidQueue", LiquidTechnologies.Runtime.Conversions.ConversionType.XSBOOLEAN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1,"false")]
		public System.Boolean		Queue 
		{ 
			get 
			{ 
            	// If this assert fails please set QueueValid to true
            	if (!m_IsValidQueue) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Queue is not valid. Set QueueValid = true");
			 
				return m_Queue;
			} 
			set 
			{
                m_IsValidQueue = true;
				m_Queue = value;
                NotifyPropertyChanged("Queue");
			} 
		}
		public System.Boolean IsValidQueue 
		{ 
			get 
			{ 
				return m_IsValidQueue;
			} 
			set 
			{ 
                if (value != m_IsValidQueue)
				{
					// Queue resets to false; ClearQueue below follows the same pattern.
					m_Queue = LiquidTechnologies.Runtime.Conversions.booleanFromString(("false"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
					m_IsValidQueue = value;
                }
			} 
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("ClearQueue", "", "IsValidClearQueue", LiquidTechnologies.Runtime.Conversions.ConversionType.XSBOOLEAN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1,"false")]
		public System.Boolean		ClearQueue 
		{ 
			get 
			{ 
            	// If this assert fails please set ClearQueueValid to true
            	if (!m_IsValidClearQueue) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property ClearQueue is not valid. Set ClearQueueValid = true");
			 
				return m_ClearQueue;
			} 
			set 
			{
                m_IsValidClearQueue = true;
				m_ClearQueue = value;
                NotifyPropertyChanged("ClearQueue");
			} 
		}
		public System.Boolean IsValidClearQueue 
		{ 
			get 
			{ 
				return m_IsValidClearQueue;
			} 
			set 
			{ 
                if (value != m_IsValidClearQueue)
				{
					m_ClearQueue = LiquidTechnologies.Runtime.Conversions.booleanFromString(("false"), LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
					m_IsValidClearQueue = value;
                }
			} 
		}	

	    /// <summary>
	    /// Returns the same URI as TargetNamespace, which is also the key under which ClassFactory
	    /// registers this class.
	    /// </summary>
	    public override string Namespace
        {
            get
            {
                return ("http://www.zalrevel.com/Scenario");
            }
        }

        /// <summary>
        /// Returns this instance itself.
        /// </summary>
        public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
        {
            return this;
        }
	}
}
