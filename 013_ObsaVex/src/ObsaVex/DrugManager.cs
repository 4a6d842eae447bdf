/*
 * Provides one shared access point for drug handling. It lazily holds the drug list, mirrors four
 * server parameters and passes administration requests to the network client. SetupParameters
 * creates the mirrors and their listeners, so changes to the infusion, nebulizer and dermal
 * parameters raise the matching events with empty arguments. Disabling the drug library drops the
 * cached list until AllDrugs rebuilds it. The register, change and end calls fetch the client
 * singleton and pass their values straight through.
 */
using System;
using System.ComponentModel;
using NetClientLib;
using NetParamLibCS;
using NetRpcLib;
using NetDataLib;

namespace ObsaVex
{
    public sealed class DrugManager
    {
        /// <summary>
        /// Created eagerly during type initialization, so get() always returns this same instance.
        /// </summary>
        private static readonly DrugManager instance = new DrugManager();
        public static string ParameterListName = SessionManager.GetApplicationParameterListName("General");

        public static int RFID_NOTAG_TAG_ID = 0xffff;

        public event InfusionEventHandler InfusionEvent;
        public event NebulizerEventHandler NebulizerEvent;
        public event DermalEventHandler DermalEvent;

        private DrugList _listObj;
        /// <summary>
        /// Built on first read; after clearDrugList, the next read builds a new DrugList.
        /// </summary>
        public DrugList AllDrugs
        {
            get 
            {
                if (_listObj == null)
                {
                    _listObj = new DrugList();
                }
                return _listObj;
            }
        }

        private ParameterDocEvent _infPump;
        private ParameterDocEvent _neb;
        private ParameterDocEvent _dermal;
        private ParameterDocEventBool _enableDrugLib;

        private DrugManager()
        {
        }

        public static DrugManager get()
        {
            return instance;
        }

        public void SetupParameters()
        {
            // Each mirror parameter gets its own change listener; no values are read here, and the
            // handlers only relay that a change happened.
            _infPump = (ParameterDocEvent)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "Infusion.Drug.administer", ParameterType.TYPE_INT);
            _infPump.AddEventListener(new PropertyChangedEventHandler(inf_changed));

            _neb = (ParameterDocEvent)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "Nebulizer.Drug.administer", ParameterType.TYPE_INT);
            _neb.AddEventListener(new PropertyChangedEventHandler(neb_changed));

            _dermal = (ParameterDocEvent)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "Dermal.Drug.administer", ParameterType.TYPE_INT);
            _dermal.AddEventListener(new PropertyChangedEventHandler(dermal_changed));

            _enableDrugLib = (ParameterDocEventBool)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "General.Enable drug library", ParameterType.TYPE_INT);
            _enableDrugLib.AddValueListener(new PropertyChangedEventHandler(enable_drug_lib_changed));

            // Applies the current enable flag right away, so a library that is already disabled at
            // setup clears the list without waiting for a change; the handler ignores both null
            // arguments.
            enable_drug_lib_changed(null, null);
        }

        public void registerDrugAdm(int drugIndexKey, double amount, bool slow, bool usingPump, int temperature, double capTotal, bool activatedByRFID)
        {
            NetClientManager cli = NetClientManager.sGet();
            DrugAdministration dm = new DrugAdministration();
            dm.indexKey = drugIndexKey;
            dm.adminDose = amount;
            dm.slow = slow;
            dm.usingPump = usingPump;
            dm.temperature = temperature;
            dm.capTotal = capTotal;
            dm.activatedByRFID = activatedByRFID;
            cli.administerDrug(dm);
        }

        public void changeDrugAdm(int drugIndexKey, double newRate, double newCapTotal, bool putOnHold)
        {
            NetClientManager cli = NetClientManager.sGet();
            cli.changeDrugAdministration(drugIndexKey, newRate, newCapTotal, putOnHold);
        }

        public void endDrugAdm(int drugIndexKey)
        {
            NetClientManager cli = NetClientManager.sGet();
            // A zero rate and cap with no hold are sent before the end request, so the
            // administration is first stopped through the change path.
            cli.changeDrugAdministration(drugIndexKey, 0, 0, false);
            cli.endDrugAdministration(drugIndexKey);
        }

        public void clearDrugList()
        {
            _listObj = null;
        }

        private void inf_changed(object o, EventArgs ea)
        {
            // The null-conditional invoke skips raising the event when no subscriber is attached;
            // a plain EventArgs is passed, not a DrugEventArgs.
            InfusionEvent?.Invoke(this, new EventArgs());
        }

        private void neb_changed(object o, EventArgs ea)
        {
            NebulizerEvent?.Invoke(this, new EventArgs());
        }

        private void dermal_changed(object o, EventArgs ea)
        {
            DermalEvent?.Invoke(this, new EventArgs());
        }

        private void enable_drug_lib_changed(object o, EventArgs ea)
        {
            // Only a false value clears the list; enabling the library leaves the list for
            // AllDrugs to rebuild lazily.
            if(!_enableDrugLib.paramValue)
            {
                clearDrugList();
            }
        }

        public delegate void InfusionEventHandler(object sender, EventArgs ea);
        public delegate void NebulizerEventHandler(object sender, EventArgs ea);
        public delegate void DermalEventHandler(object sender, EventArgs ea);
    }
}
