using System;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
    /// <summary>
    /// This element is a container for one single wave form.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.none, XmlObjectBase.XmlElementType.type, "waveForm", "", true, false, false)]
    public class WaveForm : XmlCommonBase
    {
        //-------------------------------------------------------

        #region Local Members
        protected long m_Msecs;
        /// <summary>
        /// None of these fields has a validity flag, so a zero or empty value cannot be told apart
        /// from one never set.
        /// </summary>
        protected string m_Type;
        protected int m_BitsPerSample;
        protected int m_SampleRate;
        protected long m_Length;
        protected Scale m_Scale;
        protected ExternalFile m_ExternalFile;
        #endregion
        //-------------------------------------------------------

        #region Construction and Initialisation

        /// <summary>
        /// default constructor
        /// </summary>
        public WaveForm()
        {
            _elementName = "waveForm";
            Init();
        }

        /// <sgroup>
        /// constructor allowing override of default element name
        /// </sgroup>
        public WaveForm(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <sgroup>
        /// initialises member variables back to their default values
        /// </sgroup>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Msecs = 0;

            m_Type = "";

            m_BitsPerSample = 0;

            m_SampleRate = 0;

            m_Length = 0;

            // Scale is a mandatory element and is created up front under the name "scale"; the
            // optional ExternalFile starts out absent.
            m_Scale = new Scale("scale");

            m_ExternalFile = null;
        }


        /// <summary>
        /// makes a deep copy of this object and returns it as an object
        /// </summary>
        /// <returns>a clone of this object as an object</returns>
        override public Object Clone()
        {
            // The copy's Init already builds a fresh Scale; it is replaced below by a clone of
            // this one.
            WaveForm copy = new WaveForm(_elementName);

            copy.m_Msecs = m_Msecs;

            copy.m_Type = m_Type;

            copy.m_BitsPerSample = m_BitsPerSample;

            copy.m_SampleRate = m_SampleRate;

            copy.m_Length = m_Length;

            // Cleared first so a null Scale here stays null in the copy instead of keeping Init's
            // default.
            copy.m_Scale = null;
            if (m_Scale != null)
                copy.m_Scale = (Scale)m_Scale.Clone();

            // The optional file is cloned only when present; otherwise the copy has none.
            copy.m_ExternalFile = null;
            if (m_ExternalFile != null)
                copy.m_ExternalFile = (ExternalFile)m_ExternalFile.Clone();

            return copy;
        }

        #endregion
        //-------------------------------------------------------

        #region Properties

        /// <summary>
        /// the target namespace property
        /// </summary>
        override protected string TargetNamespace
        {
            get { return ""; }
        }

        /// <summary>
        /// Length of the file in milliseconds.
        /// </summary>
        [AttributeInfoPrimitive("msecs", "", Conversions.ConversionType.i8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public long Msecs
        {
            // Msecs and Length are independent; setting one does not update the other.
            get { return m_Msecs; }
            set
            {
                m_Msecs = value;
            }
        }

        /// <summary>
        /// Type of the file, ie the mediatype.
        /// </summary>
        [AttributeInfoPrimitive("type", "", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.PreserveWhitespace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Type
        {
            get { return m_Type; }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                m_Type = value;
            }
        }

        /// <summary>
        /// Bits per sampled element.
        /// </summary>
        [AttributeInfoPrimitive("bitsPerSample", "", Conversions.ConversionType.i4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public int BitsPerSample
        {
            get { return m_BitsPerSample; }
            set
            {
                m_BitsPerSample = value;
            }
        }

        /// <summary>
        /// Sample rate in Hz.
        /// </summary>
        [AttributeInfoPrimitive("sampleRate", "", Conversions.ConversionType.i4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public int SampleRate
        {
            get { return m_SampleRate; }
            set
            {
                m_SampleRate = value;
            }
        }

        /// <summary>
        /// The length of the uncompressed sample file in bytes.
        /// </summary>
        [AttributeInfoPrimitive("length", "", Conversions.ConversionType.i8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public long Length
        {
            get { return m_Length; }
            set
            {
                m_Length = value;
            }
        }

        [ElementInfoSeqClsMnd("scale", "", XmlElementType.type, typeof(Scale), false)]
        public Scale Scale
        {
            get { return m_Scale; }
            set
            {
                // Null goes to Throw_IfPropertyIsNull for the mandatory element; a non-null value
                // is renamed to "scale" so it matches the attribute's name whatever name it was
                // built with.
                Throw_IfPropertyIsNull((XmlObjectBase)value, "scale");
                if (value != null)
                    SetElementName((XmlObjectBase)value, "scale");
                // The given object itself is stored, not a copy, so later changes made through the
                // caller's reference show here.
                m_Scale = value;
            }
        }

        /// <summary>
        /// Optional property.
        /// Holds the external file of the sound.
        /// </summary>
        [ElementInfoSeqClsOpt("externalFile", "", XmlElementType.type, typeof(ExternalFile))]
        public ExternalFile ExternalFile
        {
            get { return m_ExternalFile; }
            set
            {
                // Assigning null removes the optional element; any other value is renamed to
                // "externalFile" and stored by reference.
                if (value == null) m_ExternalFile = null; else
                {
                    SetElementName((XmlObjectBase)value, "externalFile");
                    m_ExternalFile = value;
                }
            }
        }
        /// <summary>
        /// the namespace of the receiver
        /// </summary>
        public override string Namespace
        {
            get { return ""; }
        }

        /// <summary>
        /// returns this object as its base
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
        //-------------------------------------------------------
    }
}
namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Container whose only content is the collection of waveForm elements.
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.none, XmlObjectBase.XmlElementType.type, "waveFormList", "", true, false, false)]
	public class WaveFormList : XmlCommonBase
	{
		//-------------------------------------------------------
		#region Local Members
		
		protected XmlObjectCollection<WaveForm> m_WaveFormCol;
		
		#endregion
		//-------------------------------------------------------
		#region Construction and Initialisation
		
		/// <summary>
		/// default constructor
		/// </summary>
		public WaveFormList()
		{
			_elementName = "waveFormList";
			Init();
		}
		
		/// <sgroup>
		/// constructor allowing override of default element name
		/// </sgroup>
		public WaveFormList(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		/// <sgroup>
		/// initialises member variables back to their default values
		/// </sgroup>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			
			
			// "waveForm" must match the ElementInfoSeqClsCol attribute on WaveFormCol.
			m_WaveFormCol = new XmlObjectCollection<WaveForm>("waveForm", "", 0, -1, false);	
		}
		
		
		/// <summary>
		/// makes a deep copy of this object and returns it as an object
		/// </summary>
		/// <returns>a clone of this object as an object</returns>
		public override object Clone()
		{
			WaveFormList copy = new WaveFormList(_elementName);
			
			// Every wave form is cloned, so the copy and this list share no WaveForm objects.
			foreach (WaveForm eachMem in m_WaveFormCol)
				copy.m_WaveFormCol.Add((WaveForm)eachMem.Clone());
			
			
			return copy;
		}
		
		#endregion
		//-------------------------------------------------------
		#region Properties
		
		/// <summary>
		/// the target namespace property
		/// </summary>
		protected override string TargetNamespace
		{
			get { return "";}
		}
		
		/// <summary>
		/// The wave forms used for sound in a log file.
		/// </summary>
		[ElementInfoSeqClsCol("waveForm", "", XmlElementType.type)]
		public XmlObjectCollection<WaveForm> WaveFormCol
		{
			// Get-only; the list is changed through the returned collection.
			get { return m_WaveFormCol; }
		}
		
		/// <summary>
		/// the namespace of the receiver
		/// </summary>
		public override string Namespace
		{
			get { return "";}
		}
		
		/// <summary>
		/// returns this object as its base
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
		//-------------------------------------------------------
	}
}
