/*
 * Builds a cache of drugs from the admin service's info list on first use, keyed and sorted by
 * translated drug name, and answers lookups against it. GetDrugAdminInfo alone queries the service
 * again on every call.
 */
using System;
using System.Collections.Generic;
using DruglibManaged;
using SapsCommonResources;

namespace CommonActionEditor
{
    public static class DrugList
    {
        // Sorted by drug name alphabet
        static SortedDictionary<string, Drug> drugList = null;

        /// <summary>
        /// Matches on the translated display name, not the enum string.
        /// </summary>
        public static bool ContainsDrug(string drugName)
        {
            return Instance.ContainsKey(drugName);
        }

        /// <summary>
        /// Returns the first info whose drug and route enum strings both match, or null.
        /// </summary>
        public static DrugAdminInfo GetDrugAdminInfo(string drugEnumName, string routeEnumName)
        {
            DrugAdminInfo[] infoList = DrugListAdminService.sGet().getDrugAdminInfo();
            foreach (DrugAdminInfo info in infoList)
            {
                if (info.adminType.ToString().Equals(routeEnumName) && info.drugId.ToString().Equals(drugEnumName))
                    return info;
            }
            return null;
        }

        public static List<Drug> GetDrugs()
        {
            List<Drug> drugs = new List<Drug>();
            drugs.AddRange(Instance.Values);
            return drugs;
        }

        /// <summary>
        /// Only the text before the first comma is checked, so "code, route" strings are accepted.
        /// </summary>
        public static bool IsDrug(string action)
        {
            // Eliminate parameters
            int index = action.IndexOf(',');
            if (index != -1)
                action = action.Substring(0, index);
            return GetDrugFromEnum(action) != null;
        }

        /// <summary>
        /// Scans in name order comparing enum strings and returns the first match, or null.
        /// </summary>
        public static Drug GetDrugFromEnum(string drugEnum)
        {
            foreach (Drug drug in Instance.Values)
            {
                if (drug.DrugEnumString == drugEnum)
                    return drug;
            }
            return null;
        }

        static SortedDictionary<string, Drug> Instance
        {
            get
            {
                if (drugList == null)
                    drugList = GetDrugList();
                return drugList;
            }
        }

        /// <summary>
        /// Infos whose drug ids translate to the same name are merged: the first one creates the
        /// Drug, and later ones only add admin types to it.
        /// </summary>
        static SortedDictionary<string, Drug> GetDrugList()
        {
            SortedDictionary<string, Drug> unsortedDrugList = new SortedDictionary<string, Drug>();
            DrugAdminInfo[] infoList = DrugListAdminService.sGet().getDrugAdminInfo();

            foreach (DrugAdminInfo admin in infoList)
            {
                string translatedName = Translator.drugNameTranslate(admin.drugId.ToString());
                if (!unsortedDrugList.ContainsKey(translatedName))
                {
                    Drug drug = new Drug(translatedName, admin);
                    unsortedDrugList.Add(translatedName, drug);
                }
                else
                    unsortedDrugList[translatedName].AddAdminType(admin);
            }

            return unsortedDrugList;
        }
    }
}
