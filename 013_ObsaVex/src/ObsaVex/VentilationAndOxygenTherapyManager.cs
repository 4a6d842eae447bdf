/*
 * Tracks which oxygen or ventilation mask is active and at what flow by mirroring one server
 * parameter per mask plus flow and numeric mask parameters, and tells subscribers when either
 * changes. SetupParameters must run first: it creates the mirrored parameters, hooks maskChanged
 * and flowChanged to them, and computes the initial state. The handlers then rebuild the shared
 * last composite and raise ventilationAndOxygenTherapyEventHandler or oxygenFlowEventHandler.
 * registerOxygenTherapyComposite writes the other way, pushing a mask and flow into the server
 * parameters. Static helpers map between the OxygenTherapy enum and the fixed GUI names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NetClientLib;
using NetParamLibCS;
using SapsCommonResources;

namespace ObsaVex
{
    /// <summary>
    /// Manager handling oxygen-/ventilation therapies.
    /// </summary>
    public sealed class VentilationAndOxygenTherapyManager
    {
	    #region Members
		/// <summary>
		/// Created eagerly by the static initializer. Static fields initialize in text order, so
		/// this constructor runs before applicationParameterListName below is computed and must not
		/// use it.
		/// </summary>
		private static readonly VentilationAndOxygenTherapyManager oInstance = new VentilationAndOxygenTherapyManager();
        private static String applicationParameterListName = SessionManager.GetApplicationParameterListName(Languages.FastIntube_MainParameterList());
        
        /// <summary>
        /// Returned by getActiveOxygenTherapyComposite; replaced by the handlers and by
        /// registerOxygenTherapyComposite, never null after construction.
        /// </summary>
        private OxygenTherapyComposite oLastOxygenComposite;
        /// <summary>
        /// Result of the last scan in maskChanged; also the baseline that decides whether a mask
        /// event is raised.
        /// </summary>
        private OxygenTherapy oActiveMaskType;
        /// <summary>
        /// Cached copy of pActiveFlow, compared in flowChanged so only real changes raise an event.
        /// </summary>
        private double dActiveFlow;

        /// <summary>
        /// Numeric mirror of the active mask; written by registerOxygenTherapyComposite and reset
        /// to -2 by maskChanged when it no longer matches the scan.
        /// </summary>
        private ParameterDocValue<Int32> pActiveMaskType;
        /// <summary>
        /// Source of the flow value read by both handlers; also supplies the BVM rate range.
        /// </summary>
        private ParameterVariableDouble pActiveFlow;
        /// <summary>
        /// Written by registerOxygenTherapyComposite only; nothing here reads it back.
        /// </summary>
        private ParameterDocValue<double> pFlow;

        private ParameterDocEventBool pMaskMouthToMouth;
        private ParameterDocEventBool pMaskPocketmask;
        private ParameterDocEventBool pMaskBag;
        private ParameterDocEventBool pMaskSimple;
        private ParameterDocEventBool pMaskVenturi24;
        private ParameterDocEventBool pMaskVenturi28;
        private ParameterDocEventBool pMaskVenturi36;
        private ParameterDocEventBool pMaskVenturi40;
        private ParameterDocEventBool pMaskVenturi60;
        private ParameterDocEventBool pMaskPartialRebreathing;
        private ParameterDocEventBool pMaskWithReservoir;
        private ParameterDocEventBool pMaskWithNebulizer;
        private ParameterDocEventBool pMaskCPAP;
        private ParameterDocEventBool pMaskBiPAP;
        private ParameterDocEventBool pMaskNasal;
        private ParameterDocEventBool pMaskVentilator;
        /// <summary>
        /// Declared as a plain ParameterDocEvent, unlike the others, so it is hooked with an event
        /// listener rather than a value listener.
        /// </summary>
        private ParameterDocEvent     pMaskNoMask;
        
        private ParameterMaker parameterMaker_ = ParameterMaker.sGet();
        /// <summary>
        /// Maps each mask type to its server parameter; maskChanged scans it to find the active
        /// mask. MaskBVM has no entry, so the scan never yields MaskBVM.
        /// </summary>
        private Dictionary<OxygenTherapy, ParameterDoc> dictParameters_ = new Dictionary<OxygenTherapy, ParameterDoc>();
        
        ///<summary>Min ventilatory rate for BVM</summary>
        private double minBVMVentRate_;
        ///<summary>Max ventilatory rate for BVM</summary>
        private double maxBVMVentRate_;
       	
        ///<summary>Gui mask names.</summary>
        public const string simpleMaskString = "Simple mask";
        /// <summary>
        /// These names are compared exactly and case-sensitively by isVentOrOxygenObject and
        /// getOxygenTherapyFromString, so changing a constant changes which inputs are recognised.
        /// </summary>
        public const string venturiMask24 = "Venturi mask 24%";
        public const string venturiMask28 = "Venturi mask 28%";
        public const string venturiMask36 = "Venturi mask 36%";
        public const string venturiMask40 = "Venturi mask 40%";
        public const string venturiMask60 = "Venturi mask 60%";
        public const string partialRebreathingMask = "Partial rebreathing mask";
        public const string maskReservoir = "Mask w/ reservoir";
        public const string maskNebulizer = "Mask w/ nebulizer";
        public const string maskCPAP = "CPAP mask";
        public const string maskBiPAP = "BiPAP mask";
        public const string nasalCannula = "Nasal cannula";
        public const string ventilator = "Ventilator";
        public const string mouthToMouth = "Mouth to mouth";
        public const string pocketMask = "Pocketmask";
        public const string bvm = "BVM";
        public const string bag = "Bag";
        public const string noMask = "No mask";
        
        ///<summary>List with oxygen, mask and ventilator names.</summary>
        private ArrayList aQuerList_ = new ArrayList();

        /// <summary>
        /// Register event method
        /// </summary>
        public EventHandler<VentilationAndOxygenTherapyEventArgs> ventilationAndOxygenTherapyEventHandler;

		/// <summary>
		/// Register event method
		/// </summary>
		public EventHandler<OxygenFlowEventArgs> oxygenFlowEventHandler;
		
		#endregion

        #region Construction
        /// <summary>
        /// Starts with no mask and flow 0 and builds a matching composite, so
        /// getActiveOxygenTherapyComposite has a value even before SetupParameters runs.
        /// </summary>
        private VentilationAndOxygenTherapyManager()
        {
        	oActiveMaskType = OxygenTherapy.MaskNoMask;
        	dActiveFlow = 0;
        	oLastOxygenComposite = new OxygenTherapyComposite(oActiveMaskType, dActiveFlow);
        	
        	// The list order has no effect; it is only searched with Contains.
        	aQuerList_.Add(simpleMaskString);
			aQuerList_.Add(venturiMask24);
			aQuerList_.Add(venturiMask28);
			aQuerList_.Add(venturiMask36);
			aQuerList_.Add(venturiMask40);
			aQuerList_.Add(venturiMask60);
			aQuerList_.Add(partialRebreathingMask);
			aQuerList_.Add(maskReservoir);
			aQuerList_.Add(maskNebulizer);
			aQuerList_.Add(maskCPAP);
			aQuerList_.Add(maskBiPAP);
			aQuerList_.Add(nasalCannula);
			aQuerList_.Add(ventilator);
			aQuerList_.Add(mouthToMouth);
			aQuerList_.Add(pocketMask);
			aQuerList_.Add(bvm);
			aQuerList_.Add(bag);
			aQuerList_.Add(noMask);
        }
        #endregion

        #region Methods

		/// <summary>
		/// Get instance of OxygenAndVentilationManager
		/// </summary>
		/// <returns></returns>
		public static VentilationAndOxygenTherapyManager get()
		{
		    // Always the same instance, created by the static initializer.
		    return oInstance;
		}
		
		/// <summary>
		/// Setup parameters.
		/// </summary>
		public void SetupParameters()
        {
            // Dictionary.Add throws on a duplicate key, so clearing first lets SetupParameters be
            // called again without an ArgumentException.
            dictParameters_.Clear();

            pActiveFlow = (ParameterVariableDouble)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.FastIntube_ActiveFlow(), ParameterType.VasDouble);
            // Every change of the server flow runs flowChanged, which may raise
            // oxygenFlowEventHandler.
            pActiveFlow.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(flowChanged));
            //min/max range kommer från servern
            minBVMVentRate_ = pActiveFlow.MinRange;
            // The range is read once here; a later range change on the server is not picked up
            // until SetupParameters runs again.
            maxBVMVentRate_ = pActiveFlow.MaxRange;

            pFlow = (ParameterDocValue<double>)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.ActiveMaskFlow(), ParameterType.Doc);
            
            //create parameters
            //ventilation masks
            pMaskMouthToMouth = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskMouthToMouth(), ParameterType.Doc);
            pMaskMouthToMouth.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            // Each mask parameter follows the same three steps: create the mirror, hook
            // maskChanged so any toggle rescans all masks, and register it under its enum key for
            // the scan.
            dictParameters_.Add(OxygenTherapy.MaskMouth_to_mouth, pMaskMouthToMouth);
            
            pMaskPocketmask = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskPocket(), ParameterType.Doc);
            pMaskPocketmask.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskPocketmask, pMaskPocketmask);
            pMaskBag = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskBag(), ParameterType.Doc);
            pMaskBag.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskBag, pMaskBag);

            //oxygen masks
            pMaskSimple = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskSimple(), ParameterType.Doc);
            pMaskSimple.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskSimple, pMaskSimple);

            pMaskVenturi24 = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskVenturi24(), ParameterType.Doc);
            pMaskVenturi24.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskVenturi24, pMaskVenturi24);

            pMaskVenturi28 = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskVenturi28(), ParameterType.Doc);
            pMaskVenturi28.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskVenturi28, pMaskVenturi28);

            pMaskVenturi36 = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskVenturi36(), ParameterType.Doc);
            pMaskVenturi36.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskVenturi36, pMaskVenturi36);

            pMaskVenturi40 = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskVenturi40(), ParameterType.Doc);
            pMaskVenturi40.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskVenturi40, pMaskVenturi40);

            pMaskVenturi60 = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskVenturi60(), ParameterType.Doc);
            pMaskVenturi60.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskVenturi60, pMaskVenturi60);

            pMaskPartialRebreathing = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskPartialReb(), ParameterType.Doc);
            pMaskPartialRebreathing.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskPartialRebreathing, pMaskPartialRebreathing);

            pMaskWithReservoir = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskWithReservoir(), ParameterType.Doc);
            pMaskWithReservoir.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.Mask_w_reservoir, pMaskWithReservoir);

            pMaskWithNebulizer = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskWithNebulizer(), ParameterType.Doc);
            pMaskWithNebulizer.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.Mask_w_nebulizer, pMaskWithNebulizer);

            pMaskCPAP = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskCPAP(), ParameterType.Doc);
            pMaskCPAP.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskCPAP, pMaskCPAP);
            pMaskBiPAP = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskBiPAP(), ParameterType.Doc);
            pMaskBiPAP.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskBiPAP, pMaskBiPAP);
            
            pMaskNasal = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskNasal(), ParameterType.Doc);
            pMaskNasal.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskNasal, pMaskNasal);
            pMaskVentilator = (ParameterDocEventBool)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskVentilator(), ParameterType.Doc);
            pMaskVentilator.AddValueListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskVentilator, pMaskVentilator);

            pMaskNoMask = (ParameterDocEvent)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.Saps3_MaskNoMask(), ParameterType.Doc);
            // Firing this event reruns the scan; with no boolean mask true, the scan falls back to
            // MaskNoMask.
            pMaskNoMask.AddEventListener(new System.ComponentModel.PropertyChangedEventHandler(maskChanged));
            dictParameters_.Add(OxygenTherapy.MaskNoMask, pMaskNoMask);

            pActiveMaskType = (ParameterDocValue<Int32>)parameterMaker_.createServerMirrorParameter(applicationParameterListName, Languages.VentilationManager_ActiveNumericMask(), ParameterType.Doc);
            // Set before the initial scan so the numeric value starts as a value that maskChanged
            // treats as no match.
            pActiveMaskType.paramValue = -2;


            //call method for initial values
            maskChanged(null, null);

        }

        /// <summary>
		/// Check if queryName is one of the oxygen, mask or ventilator names.
		/// </summary>
		/// <param name="queryName">Name to search.</param>
		/// <returns>True if found, otherwise false.</returns>
        public bool isVentOrOxygenObject(string queryName)
        {
            
            // ArrayList.Contains uses string equality, so the match is exact and case-sensitive;
            // null or an unknown name gives false.
            if (aQuerList_.Contains(queryName))
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Returns OxygenTherapy enum from a string
        /// </summary>
        /// <param name="name">The name og the mask</param>
        /// <returns>OxygenTherapy enum</returns>
		public OxygenTherapy getOxygenTherapyFromString(string name)
		{
			// Example: "Venturi mask 24%" returns MaskVenturi24, while "venturi mask 24%", an
			// unknown name or null all fall to the MaskNoMask return below.
			switch (name)
			{
				case simpleMaskString: return OxygenTherapy.MaskSimple;
			    case venturiMask24: return OxygenTherapy.MaskVenturi24;
			    case venturiMask28: return OxygenTherapy.MaskVenturi28;
				case venturiMask36: return OxygenTherapy.MaskVenturi36;
				case venturiMask40: return OxygenTherapy.MaskVenturi40;
				case venturiMask60: return OxygenTherapy.MaskVenturi60;
				case partialRebreathingMask: return OxygenTherapy.MaskPartialRebreathing;
				case maskReservoir: return OxygenTherapy.Mask_w_reservoir;
				case maskNebulizer: return OxygenTherapy.Mask_w_nebulizer;
				case maskCPAP: return OxygenTherapy.MaskCPAP;
				case maskBiPAP: return OxygenTherapy.MaskBiPAP;
				case nasalCannula: return OxygenTherapy.MaskNasal;
				case ventilator: return OxygenTherapy.MaskVentilator;
				case mouthToMouth: return OxygenTherapy.MaskMouth_to_mouth;
				case pocketMask: return OxygenTherapy.MaskPocketmask;
				case bvm: return OxygenTherapy.MaskBVM;
				case bag: return OxygenTherapy.MaskBag;
				case noMask: return OxygenTherapy.MaskNoMask;
			}
			//default return value
			return OxygenTherapy.MaskNoMask;
		}

		/// <summary>
        /// Get the name of the supplied maskType.
        /// </summary>
        /// <param name="maskType">MaskType to check</param>
        /// <returns>Name of the maskType</returns>
        public static string getOxygenMaskNameByType(OxygenTherapy maskType)
        {
            // Every enum value is covered by a case or the default, so this initial value is
            // always replaced.
            string sMaskName = Languages.Empty();

			switch (maskType)
			{
				case OxygenTherapy.MaskSimple: sMaskName = simpleMaskString; break;
				case OxygenTherapy.MaskVenturi24: sMaskName = venturiMask24; break;
				case OxygenTherapy.MaskVenturi28: sMaskName = venturiMask28; break;
				case OxygenTherapy.MaskVenturi36: sMaskName = venturiMask36; break;
				case OxygenTherapy.MaskVenturi40: sMaskName = venturiMask40; break;
				case OxygenTherapy.MaskVenturi60: sMaskName = venturiMask60; break;
				case OxygenTherapy.MaskPartialRebreathing: sMaskName = partialRebreathingMask; break;
				case OxygenTherapy.Mask_w_reservoir: sMaskName = maskReservoir; break;
				case OxygenTherapy.Mask_w_nebulizer: sMaskName = maskNebulizer; break;
				case OxygenTherapy.MaskCPAP: sMaskName = maskCPAP; break;
				case OxygenTherapy.MaskBiPAP: sMaskName = maskBiPAP; break;
				case OxygenTherapy.MaskNasal: sMaskName = nasalCannula; break;
				case OxygenTherapy.MaskMouth_to_mouth: sMaskName = mouthToMouth; break;
				case OxygenTherapy.MaskPocketmask: sMaskName = pocketMask; break;
				case OxygenTherapy.MaskBVM: sMaskName = bvm; break;
				case OxygenTherapy.MaskBag: sMaskName = bag; break;
				case OxygenTherapy.MaskVentilator: sMaskName = ventilator; break;
				// Catches MaskNoMask and any value not listed, so the result is never empty before
				// translation.
				default: sMaskName = noMask; break;
			}
			// Unlike getGUIString on the composite, this result goes through the translator, so it
			// may differ from the raw constant.
			return Translator.gettextTranslate(sMaskName, false);
        }

        /// <summary>
        /// Register an oxygenTherapyComposite and anything which belongs to it.
        /// </summary>
        /// <param name="oxygenTherapyComposite">Composite to register.</param>
        /// <returns>True on success.</returns>
		public bool registerOxygenTherapyComposite(OxygenTherapyComposite oxygenTherapyComposite)
		{
			// Stores the caller's object itself, so later changes through its setters show up in
			// getActiveOxygenTherapyComposite.
			oLastOxygenComposite = oxygenTherapyComposite;
			
			// Compared against the last scan result, not the numeric parameter. oActiveMaskType is
			// not updated here; it changes only when a mask parameter event reaches maskChanged.
			// Needs SetupParameters first, otherwise the parameter fields are null.
			if (oxygenTherapyComposite.MaskType != oActiveMaskType)
			{
				pActiveMaskType.paramValue = (Int32)oxygenTherapyComposite.MaskType;
			}
			// Flow is written every time, even if unchanged, and does not touch dActiveFlow or
			// pActiveFlow.
			pFlow.paramValue = oxygenTherapyComposite.Flow;
			
			// No failure path exists, so the result is always true.
			return true;
		}
		
		/// <summary>
		/// Get active flow.
		/// </summary>
		public OxygenTherapyComposite getActiveOxygenTherapyComposite()
		{
			// May be a composite built by a handler or the one last passed to
			// registerOxygenTherapyComposite.
			return oLastOxygenComposite;
		}
		
		#endregion
		
		
		#region Event handling
		
		/// <summary>
        /// Event for mask changed.
        /// </summary>
        private void maskChanged(object sender, EventArgs e)
        {
            // Kept so that an event is raised only when the scan result differs from before.
            OxygenTherapy oOldMaskType = oActiveMaskType;

            // Default result when no boolean mask parameter is true.
            oActiveMaskType = OxygenTherapy.MaskNoMask;

            foreach (OxygenTherapy oMaskType in dictParameters_.Keys)
            {
                ParameterDoc oParam;
                if (dictParameters_.TryGetValue(oMaskType, out oParam))
                {
                    // Only boolean parameters whose value is true count. If several are true, the
                    // one enumerated last wins, since each match overwrites the previous one.
                    if (oParam is ParameterDocEventBool && ((ParameterDocEventBool)oParam).paramValue == true)
                    {
                        oActiveMaskType = oMaskType;
                    }
                }
            }


            //notify only when the active mask has changed
            if (oActiveMaskType != oOldMaskType)
            {
                //prepare an Oxygen composite
                dActiveFlow = pActiveFlow.paramValue; 
                // Replaces any composite stored by registerOxygenTherapyComposite.
                oLastOxygenComposite = new OxygenTherapyComposite(oActiveMaskType, dActiveFlow);
                
				// Plain delegate field: subscribers should combine with +=, since assigning with =
				// replaces all existing handlers.
				if (ventilationAndOxygenTherapyEventHandler != null)
				{
					ventilationAndOxygenTherapyEventHandler(this,
						new VentilationAndOxygenTherapyEventArgs(oActiveMaskType, dActiveFlow));
				}
            }
		    //reset the active numeric mask to -2 which does not exist
		    if (pActiveMaskType.paramValue != (Int32)oActiveMaskType)
		    {
		        pActiveMaskType.paramValue = -2;
		    }

		}
		
		/// <summary>
        /// Event for flow changed.
        /// </summary>
        private void flowChanged(object sender, EventArgs e)
        {
            // Exact double comparison: any difference, however small, counts as a change, while a
            // repeated equal value raises nothing.
            if (dActiveFlow != pActiveFlow.paramValue)
            {
                dActiveFlow = pActiveFlow.paramValue;
                // Keeps the current mask type and pairs it with the new flow; mask listeners are
                // not notified of a flow-only change.
                oLastOxygenComposite = new OxygenTherapyComposite(oActiveMaskType, dActiveFlow);
                if (oxygenFlowEventHandler != null)
                {
                    oxygenFlowEventHandler(this,
                       new OxygenFlowEventArgs(dActiveFlow));
                }
            }
        }
		#endregion
        
    }

    /// <summary>
    /// Composite of an OxygenTherapy and its flow.
    /// </summary>
    public class OxygenTherapyComposite
    {
        /// <summary>
        /// Mutable: both fields have public setters, so a shared composite can change under any
        /// holder.
        /// </summary>
        private OxygenTherapy oMaskType;
        private double dFlow;

        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="oxygenTherapy">OxygenTherapy used.</param>
        /// <param name="flow_">Flow used.</param>
        public OxygenTherapyComposite(OxygenTherapy oxygenTherapy, double flow_)
        {
            // No validation: any enum value and any flow, including negative values, are accepted.
            this.oMaskType = oxygenTherapy;
            this.dFlow = flow_;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get/set mask type.
        /// </summary>
        public OxygenTherapy MaskType
        {
            get { return oMaskType; }
            set { oMaskType = value; }
        }

        /// <summary>
        /// Get/set flow.
        /// </summary>
        public double Flow
        {
            get { return dFlow; }
            set { dFlow = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Get string describing underlying oxygentherapy.
        /// </summary>
		public string getGUIString()
		{
			string sResult = String.Empty;
			// Returns the untranslated name constants; getOxygenMaskNameByType is the translated
			// counterpart.
			switch (this.oMaskType)
			{
			    case OxygenTherapy.MaskSimple: sResult = VentilationAndOxygenTherapyManager.simpleMaskString; break;
			    case OxygenTherapy.MaskVenturi24: sResult = VentilationAndOxygenTherapyManager.venturiMask24; break;
			    case OxygenTherapy.MaskVenturi28: sResult = VentilationAndOxygenTherapyManager.venturiMask28; break;
				case OxygenTherapy.MaskVenturi36: sResult = VentilationAndOxygenTherapyManager.venturiMask36; break;
				case OxygenTherapy.MaskVenturi40: sResult = VentilationAndOxygenTherapyManager.venturiMask40; break;
				case OxygenTherapy.MaskVenturi60: sResult = VentilationAndOxygenTherapyManager.venturiMask60; break;
				case OxygenTherapy.MaskPartialRebreathing: sResult = VentilationAndOxygenTherapyManager.partialRebreathingMask; break;
				case OxygenTherapy.Mask_w_reservoir: sResult = VentilationAndOxygenTherapyManager.maskReservoir; break;
				case OxygenTherapy.Mask_w_nebulizer: sResult = VentilationAndOxygenTherapyManager.maskNebulizer; break;
				case OxygenTherapy.MaskCPAP: sResult = VentilationAndOxygenTherapyManager.maskCPAP; break;
				case OxygenTherapy.MaskBiPAP: sResult = VentilationAndOxygenTherapyManager.maskBiPAP; break;
				case OxygenTherapy.MaskNasal: sResult = VentilationAndOxygenTherapyManager.nasalCannula; break;
				case OxygenTherapy.MaskVentilator: sResult = VentilationAndOxygenTherapyManager.ventilator; break;
				case OxygenTherapy.MaskMouth_to_mouth: sResult = VentilationAndOxygenTherapyManager.mouthToMouth; break;
				case OxygenTherapy.MaskPocketmask: sResult = VentilationAndOxygenTherapyManager.pocketMask; break;
				case OxygenTherapy.MaskBVM: sResult = VentilationAndOxygenTherapyManager.bvm; break;
				case OxygenTherapy.MaskBag: sResult = VentilationAndOxygenTherapyManager.bag; break;
				// MaskNoMask returns the name constant, while values not listed fall to the
				// default and use the language resource text instead.
				case OxygenTherapy.MaskNoMask: sResult = VentilationAndOxygenTherapyManager.noMask; break;
				default: sResult = Languages.Saps3_NoMask(); break;
			}
			return sResult;
		}
        #endregion
    }

   /// <summary>
    /// Event args for VentilationAndOxygenTherapyEventHandler.
    /// </summary>
    public class VentilationAndOxygenTherapyEventArgs : EventArgs
    {
        private OxygenTherapyComposite oComposite;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oxygenTherapy">New oxygenTherapy</param>
        /// <param name="flow">New flow.</param>
        public VentilationAndOxygenTherapyEventArgs(OxygenTherapy oxygenTherapy, double flow)
        {
            // Builds a fresh composite per event, so a subscriber that changes it does not alter
            // the manager's stored composite.
            this.oComposite = new OxygenTherapyComposite(oxygenTherapy, flow);
        }

        /// <summary>
        /// Get OxygenTherapyComposite.
        /// </summary>
        public OxygenTherapyComposite OxygenTherapyComposite
        {
            get { return this.oComposite; }
        }
    }

     /// <summary>
    /// EventArgs to be used for oxygenFlowEventHandler.
    /// </summary>
    public class OxygenFlowEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only.
        /// </summary>
        private double dFlow;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="flow_">New flow.</param>
        public OxygenFlowEventArgs(double flow_)
        {
            this.dFlow = flow_;
        }

        /// <summary>
        /// Read the new flow.
        /// </summary>
        public double Flow
        {
            get { return this.dFlow; }
        }

    }
}
