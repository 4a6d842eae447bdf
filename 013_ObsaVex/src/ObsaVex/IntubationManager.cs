/*
 * Tracks which airway device is in use by mirroring one server status parameter per device, and
 * tells subscribers when the active device changes. The single shared instance is reached through
 * get(). SetupParameters must run once a connection exists: it creates the mirrored parameters,
 * hooks their notifications to IntubationChanged, and fills the map that getActiveTube scans.
 * IntubationChanged keeps the last reported device in m_intubation and raises
 * intubationEventHandler only when a new scan gives a different result. registerTube writes a
 * chosen device back to the server as an integer, and getTubeText turns a device into display
 * text.
 */
using System;
using System.Collections.Generic;
using NetClientLib;
using NetParamLibCS;
using SapsCommonResources;

namespace ObsaVex
{
	/// <summary>
	/// Monitors all different airways and triggers an event upon changes.
	/// </summary>
	public sealed class IntubationManager
	{
        #region Private attributes

        private ParameterMaker m_paramMaker = ParameterMaker.sGet();

        /// <summary>
        /// Created during type initialization, so get() never returns null.
        /// </summary>
        private static readonly IntubationManager ms_instance = new IntubationManager();
        /// <summary>
        /// Parameter list under which every mirrored parameter below is created; it is resolved
        /// once, at type initialization.
        /// </summary>
        private static String m_registryPath = SessionManager.GetApplicationParameterListName(Strings.ProParam);
        /// <summary>
        /// The first five names are watched to find the current device; the tube-type name is only
        /// written, by registerTube.
        /// </summary>
        private const string ENDOTRACH_PARAMNAME = "Status.EndtidalCO2.ActiveEndotracheal";
        private const string COMBI_PARAMNAME = "Status.EndtidalCO2.ActiveCombitube";
        private const string LMA_PARAMNAME = "Status.EndtidalCO2.ActiveLma";
        private const string LMAFASTRAH_PARAMNAME = "Status.EndtidalCO2.ActiveLmaFastrach";
        private const string EXTUBATED_PARAMNAME = "Status.EndtidalCO2.ActiveExtubated";
        private const string INTUBATION_PARAMNAME = "Status.EndtidalCO2.ActiveAirwayTubeType";

        // Airway management

        private Intubation m_intubation;

        /// <summary>
        /// Filled by SetupParameters with five entries. It is empty before setup, so a scan at that
        /// point yields Extubated.
        /// </summary>
        private Dictionary<Intubation, ParameterDoc> m_airways = new Dictionary<Intubation, ParameterDoc>();
        private ParameterDocEventBool m_endotracheal = null;
        private ParameterDocEventBool m_combitube = null;
        private ParameterDocEventBool m_lma = null;
        private ParameterDocEventBool m_lmaFastrach = null;
        private ParameterDocEvent m_extubated = null;
        /// <summary>
        /// Holds the active tube as an integer enum code. Nothing here listens to it.
        /// </summary>
        private ParameterDocValue<int> m_activeAirway = null;

        #endregion

        #region Public methods and attributes

        private IntubationManager()
        {
            // getActiveTube never returns Unknown, so the first scan after setup always counts as
            // a change.
            m_intubation = Intubation.Unknown;
        }

        /// <summary>
        /// @return	The singleton instance of this class.
        /// </summary>
        public static IntubationManager get()
        {
            return ms_instance;
        }

        /// <summary>
        /// Setup all parameters. Call this method after a connection has been established.
        /// </summary>
        public void SetupParameters()
        {
            // Clearing first lets SetupParameters run again, because Dictionary.Add throws on a
            // key that is already present.
            m_airways.Clear();

            m_endotracheal = (ParameterDocEventBool)m_paramMaker.createServerMirrorParameter(
                m_registryPath, ENDOTRACH_PARAMNAME, NetParamLibCS.ParameterType.Status);
            // A change to either the value or the enabled state rescans all airways, not just this
            // one.
            m_endotracheal.AddValueListener(IntubationChanged);
            m_endotracheal.AddEnabledListener(IntubationChanged);
            m_airways.Add(Intubation.Endotracheal, m_endotracheal);

            m_combitube = (ParameterDocEventBool)m_paramMaker.createServerMirrorParameter(
                m_registryPath, COMBI_PARAMNAME, NetParamLibCS.ParameterType.Status);
            m_combitube.AddValueListener(IntubationChanged);
            m_combitube.AddEnabledListener(IntubationChanged);
            m_airways.Add(Intubation.Combitube, m_combitube);

            m_lma = (ParameterDocEventBool)m_paramMaker.createServerMirrorParameter(
                m_registryPath, LMA_PARAMNAME, NetParamLibCS.ParameterType.Status);
            m_lma.AddValueListener(IntubationChanged);
            m_lma.AddEnabledListener(IntubationChanged);
            m_airways.Add(Intubation.LMA, m_lma);

            m_lmaFastrach = (ParameterDocEventBool)m_paramMaker.createServerMirrorParameter(
                m_registryPath, LMAFASTRAH_PARAMNAME, NetParamLibCS.ParameterType.Status);
            m_lmaFastrach.AddValueListener(IntubationChanged);
            m_lmaFastrach.AddEnabledListener(IntubationChanged);
            m_airways.Add(Intubation.LMAFastrach, m_lmaFastrach);

            m_extubated = (ParameterDocEvent)m_paramMaker.createServerMirrorParameter(
                m_registryPath, EXTUBATED_PARAMNAME, NetParamLibCS.ParameterType.Status);
            m_extubated.AddEventListener(IntubationChanged);
            m_extubated.AddEnabledListener(IntubationChanged);
            m_airways.Add(Intubation.Extubated, m_extubated);

            m_activeAirway = (ParameterDocValue<int>)m_paramMaker.createServerMirrorParameter(m_registryPath, INTUBATION_PARAMNAME, NetParamLibCS.ParameterType.Status);

            // Resetting to Unknown and then rescanning forces one notification with the current
            // device. For example, if the server reports the LMA as active, subscribers receive
            // LMA right after setup, provided a handler is attached at that moment.
            m_intubation = Intubation.Unknown;
            IntubationChanged(this, null);
        }

        /// <summary>
        /// Register your tube here, since we don't have exteded capnografi parameters.
        /// </summary>
        public bool registerTube(Intubation intubation)
        {
            // Requires SetupParameters to have run, since m_activeAirway is null until then; the
            // method always returns true.
            m_activeAirway.paramValue = (int)intubation;
            return true;
        }

        /// <summary>
        /// @return	The currently active tube.
        /// </summary>
        public Intubation getActiveTube()
        {
            // Result when no boolean airway parameter reads true.
            Intubation ret = Intubation.Extubated;
            foreach(Intubation airway in m_airways.Keys)
            {
                ParameterDoc param;
                if(!m_airways.TryGetValue(airway, out param))
                    continue;

                // Entries that are not ParameterDocEventBool, or that read false, are passed over.
                // If several read true, the first one enumerated wins.
                if(param is ParameterDocEventBool && ((ParameterDocEventBool)param).paramValue)
                {
                    ret = airway;
                    break;
                }
            }
            return ret;
        }

        #endregion

        #region Private methods

        private void IntubationChanged(object sender, EventArgs e)
        {
            Intubation intubation = getActiveTube();
            // m_intubation is updated even when no handler is attached, so a change that happens
            // with no subscriber is never reported later.
            if(intubation != m_intubation && intubationEventHandler != null)
                intubationEventHandler(this, (new IntubationEventArgs(intubation)));
            m_intubation = intubation;
        }

        #endregion

        #region Public event

        /// <summary>
        /// A public delegate field rather than an event, so outside code can replace the whole
        /// handler list with = as well as add to it.
        /// </summary>
        public EventHandler<IntubationEventArgs> intubationEventHandler;

        #endregion

		#region Static methods

		public static string getTubeText(Intubation tube)
		{
			// The cases cover ten device types; Unknown, Extubated and any other value fall to the
			// default.
			switch (tube)
			{
				case Intubation.Combitube:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrCom, false);
				case Intubation.Endotracheal:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrEnd, false);
				case Intubation.LMA:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrLMA, false);
				case Intubation.LMAFastrach:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrLMAF, false);
				case Intubation.Nasopharyngeal:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrNas, false);
				case Intubation.Oropharyngeal:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrOro, false);
				case Intubation.SurgicalCrico:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrSTR, false);
				case Intubation.NeedleCrico:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrNTR, false);
				case Intubation.Orogastric:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrOGT, false);
				case Intubation.Nasogastric:
					return SapsCommonResources.Translator.gettextTranslate(Strings.StrNGT, false);
				default:
					// Returned as is, without going through the translator like the other cases.
					return Strings.StrNot;
			}
		}
		#endregion
	} // end of IntubationManager.
}
