// Stand-in for the simulator (see SimulatorService.cs): its drug list and the drug administrations it is given.
// The drugs and routes are those of 011's drug library (DrugListAdminService, DrugAdminInfo.xml); the simulator's
// pharmacology is not rebuilt: an administration of a drug of the list is recorded (Administrations) and accepted.
using System.Collections.Generic;
using System.Linq;
using NetCommonLib;
using NetRpcLib;
using Library = DruglibManaged;

namespace SimulatorServer
{
    public partial class SimulatorService
    {
        private readonly List<DrugAdministration> mAdministrations = new List<DrugAdministration>();

        /// <summary>The drug administrations accepted so far, oldest first.</summary>
        public IReadOnlyList<DrugAdministration> Administrations
        {
            get { lock (mLock) return mAdministrations.ToArray(); }
        }

        /// <summary>The drug library's drugs and routes, in the form the clients receive them.</summary>
        public DrugAdminInfo[] getDrugAdminInfo()
        {
            return Library.DrugListAdminService.sGet().getDrugAdminInfo().Select(d => new DrugAdminInfo
            {
                indexKey = d.indexKey,
                drugId = d.drugId,
                drugDisplayName = d.drugDisplayName,
                categoryId = d.categoryId,
                adminType = Route(d.adminType),
                displayDecimals = d.displayDecimals,
                defaultValue = d.defaultValue,
                maxValue = d.maxValue,
                concentrationValue = d.concentrationValue,
                RFID = d.RFID,
                tsNote = d.tsNote,
                slowDefault = d.slowDefault,
                defaultInfVolumeML = d.defaultInfVolumeML,
                temperature = d.temperature
            }).ToArray();
        }

        /// <summary>Accepts the administration of a drug of the list (by its index key); false for an unknown one.</summary>
        public bool administerDrug(DrugAdministration drugAdmin)
        {
            if (drugAdmin == null || Library.DrugListAdminService.sGet().getDrugAdminInfo().All(d => d.indexKey != drugAdmin.indexKey))
            {
                return false;
            }
            lock (mLock)
            {
                mAdministrations.Add(drugAdmin);
            }
            return true;
        }

        // The clients' route classes: intramuscular and respiratory routes have their own, the others none
        private static AdminType Route(Library.AdminType aRoute)
        {
            switch (aRoute)
            {
                case Library.AdminType.INTRAMUSCULAR:
                case Library.AdminType.AUTO_INJECTION:
                    return AdminType.IM;
                case Library.AdminType.NEBULIZED:
                case Library.AdminType.GAS:
                case Library.AdminType.SPRAY:
                    return AdminType.Respiratory;
                default:
                    return AdminType.Null;
            }
        }
    }
}
