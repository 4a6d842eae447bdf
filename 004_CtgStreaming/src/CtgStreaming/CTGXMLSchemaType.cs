using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;

using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Permissions;

namespace CtgStreaming
{
    public interface ICtgServerSettings
    {
        /// <summary>
        /// When no value is configured, the option store supplies 15030 as the base port.
        /// </summary>
        [Lleap.Common.ConfigsStore.Core.Option(Alias = "CtgServer.BasePort", DefaultValue = 15030)]
        int BasePort { get; set; }
    }


	/// Structure representing inputs to the fetal model
	public struct FETAL_INPUT
	{		///	0 = ?
		/// <summary>
		/// Fields are declared in the order of the numbered comments, and flags are int rather than
		/// bool. Keep that order and those types when editing, because the existing notes tie the
		/// layout to the cpp code.
		/// </summary>
		public	int			update;				///	1 = 2nd numerical argument is number of Model Intervals + 1
		public	int			newIC;				///	2 = Start at Initial Condition number ...
		public	int			ICnumber;			///	3 = ... (n.b. ICnumber=0 is default) @COMPAT_DOC: is there an official "default" named IC?
		public	float		ICSetTime;			///	4 = Take time intervals from ... sec
		public	float		NextICSetTime;		///	5 = Take time intervals from ... sec
		public	int			forceContraction;	///	6 = 0 = UC's on, 1 = maternal efforts suppressed
		public	int			ControlledDecels;	///	7 = uses controlled deceleration Flow outputs for the fetal head/CC
		public  float       baseHR;			    ///	8 = Baseline HR value
		public  float       fHypotension;       ///	9 = Blood pressure drop magnitude
		public  float       fStimulation;       ///	10 = Fetal stimulation
		public  float       BasefSPO2;       	///	11 = Baseline SPO2 value
		public	float		LTVBaseGain;		///	12 = Multiplies baseline LTV
		public	float		LTVBaseFreq;		///	13 = Frequency of sinusoidal variation (1/minute)
		public	float		STVBaseGain;		///	14 = Multiplies baseline STV
		public	float		PlacentalInsuff;	///	15 = 0 = nominal Plac Insuff (Range is 0-1, see FETAL_INPUTS_SERIALIZED)
		public	float		HeadCompress;		///	16 = 0 = default value for fetal head compression
		public	float		CordCompress;		///	17 = 0 = default value for cord compression
		public float        DecelOnset;        ///  18 = Absolute time (min) at which deceleration will begin
		public float        DecelDuration;     ///  19 = Total duration (min) of deceleration
		public float        DecelHRDepth;      ///  20 = Maximum (nadir) depth of deceleration
		public int          CustomDecelInUse;  ///  21 =	0 = custom deceleration shapes not in use, 1 = in use
		public float        DecelCustomDecTime;///  22 =	full deceleration duration (min)
		public float        DecelCustomAccTime;///  23 = full recovery duration (min)
		public float        DecelCustomSlope;  ///  24 = nadir slope (bpm/min)
		public float        DecelCustomSmooth; ///  25 = nadir smoothness
		public	float		contractCT;			///	26 = Contraction cycle time (if set to 0, CT from IC is used)
		public	float		contractBaseGain;	///	27 = Multiplies nominal generated amplitudes
		public	float		tonus;				///	28 = Relates to change in UA baseline compared to initial UA baseline. (Value here is change in basetone in log units)
		public	float		contractInterval;	///	29 = new contractions every ... min (if set to 0, ContractInterval from IC is used).
		public	float		dilatation;			///	30 = Dilatation in cm
		/// <summary>
		/// This is an enum field, so it carries the numeric values fixed in MOM_POSITION (0 to 7).
		/// </summary>
		public	MOM_POSITION MomPosition;		///	31 = Maternal Position
		public	float		effacement;			///	32 = Not used
		public	float		station;			///	33 = Not used
		public	int			fSinusoid;			///	34 = 1 = sine wave drive for fetal heart @STYLE: AS IS. I wouldn't call this a bool type because it needs to serialize to an int when presented to the cpp code
		public int          pushing;            ///	35 = 1 = push for 60 seconds from midcontraction @STYLE: same as above
		public int          inLabor;            ///	36 = 0 = at term, 1 = 2-5-cm dilation @STYLE: same
		public int			MomOnO2;			///	37 = Mat O2 ON = 1, Mat O2 OFF = 0
		public int			Amnioinfusion;		///	38 = ON = 1, OFF = 0
		public int			InhibitRandom;		///	39 = 1 = Turns off Break Variables and HF Noise	@STYLE: AS IS
		public int          UARef;              ///	40 = 1 = Change to Reference Mode @STYLE: AS IS
		public int			Oxytocin;			///	41 = ON = 1, OFF = 0
		public int          Terbutaline;        ///	42 = ON = 1, OFF = 0
		public int          MagnesiumSulfate;   ///	43 = ON = 1, OFF = 0
		public int          Nifedipine;         ///	44 = ON = 1, OFF = 0
		public int          OpenIV;             ///	45 = ON = 1, OFF = 0
		public int			ProlapsedCord;		///	46 = 1 = Prolapsed Cord Condition
		/// <summary>
		/// This is the only byte field in the struct. Changing its type or position shifts every
		/// field after it.
		/// </summary>
		public 	byte		status;				///	47 = @COMPAT_DOC: is this ever not true? (Note: this is in bits 24-31 on OUTPUT (not used on INPUT))
		public int			USOffset;			///	48 = @STYLE: This dupicates a value in PmnArgs. These should be sorted out.
	} ;

	public enum CONTRACT_PHASE
	{
		RELAXED     = 0,
		CONTRACTING = 1,
		CONTRACTED  = 2,
		RELAXING    = 3
	} ;

	/// <remarks>
	/// Make sure this exactly matches the definition in CtrVirtFetal.cpp
	/// There is an explicit matching between enum literals!
	/// </remarks>
	public enum ContractionPhase
	{
		/// <summary>
		/// Each literal takes its value from CONTRACT_PHASE, so the two enums cannot drift apart. A
		/// new phase must be added to both.
		/// </summary>
		RELAXED = (int)CONTRACT_PHASE.RELAXED,
		CONTRACTING = (int)CONTRACT_PHASE.CONTRACTING,
		CONTRACTED = (int)CONTRACT_PHASE.CONTRACTED,
		RELAXING = (int)CONTRACT_PHASE.RELAXING
	} ;

	/// <summary>
	/// The numbers are set explicitly so that reordering the names does not change the values
	/// passed as MomPosition.
	/// </summary>
	public enum MOM_POSITION
	{
		SUPINE               = 0,
		LATERAL_LEFT         = 1,
		LATERAL_RIGHT        = 2,
		HIGH_FOWLERS         = 3,
		SEMI_FOWLERS         = 4,
		SLIGHT_TRENDELENBURG = 5,
		LITHOTOMY            = 6,
		SIMS                 = 7
	} ;


	/// desired robustness: to allow ff to "supply" a ul with more than a zero, or less than the desired N of members in the
	/// union or array.  Hopefully, that means a partial model result or a harmless exception after scenario abort, observable by model error condition.
	public struct FETAL_OUTPUT
	{
		/// <summary>
		/// The output mixes int, float and enum fields. Like FETAL_INPUT, keep the field order and
		/// types intact.
		/// </summary>
		public  int       FHR;               //2
		public	float	contractionPressure;	// Uterine Contraction pressure (contraBPCalc)
		public float	scenarioTime;
		public	CONTRACT_PHASE		phase;				//	19

		public  int       status;
	} ;

}
