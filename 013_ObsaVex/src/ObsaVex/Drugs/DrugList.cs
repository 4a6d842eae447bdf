/*
 * Builds an in-memory drug catalog from the drug administration records returned by the server,
 * and answers lookups by enum, name, RF_ID, index key, category and route. The constructor fills
 * three collections: the drug list, plus category and route maps that cache translated names for
 * each category and route seen in non-obsolete records. Records that share a drug id become extra
 * concentrations of one Drug rather than separate drugs. Lookups are linear scans that return the
 * first match in list order, and getDrugs sorts the list in place, which changes that order for
 * later scans.
 */
namespace ObsaVex
{
    using SapsCommonResources;
    using NetCommonLib;
    using NetRpcLib;
    using DrugEnum = DruglibManaged.DrugEnum;
    using DrugCategory = DruglibManaged.DrugCategory;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contains a list of all drugs.
    /// The settings in here should be kept as "hard" as possible since
    /// they are used for session recording and therefor they need to change quite seldom.
    /// </summary>
    public class DrugList
    {
        private ArrayList _list = new ArrayList();
        // map from DrugCategory to category name
        private SortedList _categories = new SortedList();
        // map from AdminType to route name
        private SortedList _routes = new SortedList();

        public DrugList()
        {
            DrugAliasList aliasList = DrugAliasList.LoadFromDefaultLocation();

            // get drug descriptions from lleap-server
            DrugAdminInfo[] drugsFromServer = NetClientLib.NetClientManager.sGet().getDrugAdminInfo();
            // With no server data the error is reported and the catalog stays empty, so every
            // lookup then returns null or an empty result.
            if (null == drugsFromServer)
            {
                NetDataLib.ClientWarningManager.@get().reportError(Translator.DrugList);
                return;
            }

            foreach (DrugAdminInfo drugDesc in drugsFromServer)
            {
                // Obsolete records are skipped entirely, so their categories and routes never
                // enter the name maps either.
                if (drugDesc.adminType != AdminType.Obsolete)
                {
                    // some mapping is initiated here
                    if (!_categories.ContainsKey(drugDesc.categoryId))
                        _categories.Add(
                            drugDesc.categoryId,
                            Translator.drugCategoryTranslate(Enum.GetName(typeof(DrugCategory), drugDesc.categoryId)));

                    if (!_routes.ContainsKey(drugDesc.adminType))
                        _routes.Add(
                            drugDesc.adminType,
                            Translator.drugAdminTypeTranslate(Enum.GetName(typeof(AdminType), drugDesc.adminType)));

                    // add the drug or new concentration
                    string name = drugDesc.drugDisplayName;
                    // Records are grouped by drug id: the first record for an id creates the Drug,
                    // and each later one only adds a concentration to it.
                    Drug d = getDrugFromDrugEnum(drugDesc.drugId);
                    if (d == null)
                    {
                        // new drug
                        d = new Drug(drugDesc.drugId, name, new Concentration(drugDesc), drugDesc.categoryId);
                        // Aliases are looked up using the enum member's name as the key, not the
                        // display name.
                        d.AliasNames = aliasList.GetAliases(drugDesc.drugId.ToString());
                        this.addDrug(d);
                    }
                    else
                    {
                        // new concentration for existing drug
                        d.addConcentration(new Concentration(drugDesc));
                    }

                    // for some drugs (routes) we need an extra command to set the value to max
                    // since this is not default....
                    Concentration concentration4max = null;
                    // For Respiratory and IM routes with whole-number display, zero concentration
                    // value, a max that differs from the default, and a picture other than inha, a
                    // second concentration is added whose default is the max. For example, default
                    // 1 and max 5 yield one concentration defaulting to 1 and another defaulting
                    // to 5.
                    if (drugDesc.adminType == AdminType.Respiratory || drugDesc.adminType == AdminType.IM)
                    {
                        if (drugDesc.displayDecimals == 0 &&
                            drugDesc.concentrationValue.value == 0 &&
                            drugDesc.maxValue.value != drugDesc.defaultValue.value &&
							drugDesc.picture != FocusPictureType.inha)
                        {
                            // The record is copied so that changing the default does not alter
                            // drugDesc, from which the first concentration was already built.
                            DrugAdminInfo info2 = drugDesc.deepCopy();
                            info2.defaultValue = info2.maxValue;
                            concentration4max = new Concentration(info2);
                            d.addConcentration(concentration4max);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches every concentration of every drug and returns the first whose index key
        /// matches, or null.
        /// </summary>
        public Concentration getConcentration(int indexKey)
        {
            foreach (Drug drug in _list)
            {
                foreach (Concentration c in drug.getConcentrations())
                {
                    if (c.getIndexKey() == indexKey)
                        return c;
                }
            }
            return null;
        }

        public void addDrug(Drug drug)
        {
            _list.Add(drug);
        }

        /// <summary>
        /// Sorts the internal list in place by case-insensitive drug name and returns that same
        /// list object, so callers share and can change the catalog's own list.
        /// </summary>
        public ArrayList getDrugs()
        {
            IComparer comparer = new DrugSortingClass();
            _list.Sort(comparer);
            return _list;
        }

        // returns a drug by name
        public Drug getDrugFromDrugOrConcentrationName(string drugName) {
            Concentration concentration;
            return getDrugFromDrugOrConcentrationName(drugName, out concentration);
        }
        // returns a drug and a concentration by name
        public Drug getDrugFromDrugOrConcentrationName(string drugName, out Concentration concentration) {
            concentration = null;
            foreach (Drug drug in _list) {
                if (drug.getName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase)) {
                    return drug;
                }
                if (drug.getTranslatedName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return drug;
                }
                foreach (Concentration c in drug.getConcentrations()) {
                    if (c.getDisplayName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase)) {
                        concentration = c;
                        return drug;
                    }
                    if (c.getTranslatedDisplayName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        concentration = c;
                        return drug;
                    }
                }
            }
            return null;
        }

        // returns a drug by name or null if no drug with name exists.
        public Drug getDrugFromDrugName(string drugName) {
            // The first pass covers untranslated names across all drugs, so an untranslated match
            // anywhere wins over a translated match on an earlier drug.
            foreach (Drug drug in _list)
            {
                if (drug.getName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return drug;
                }
            }
            foreach (Drug drug in _list)
            {
                if (drug.getTranslatedName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return drug;
                }
            }
            return null;
        }
        public Drug getDrugFromDrugEnumString(string drugEnumName) {
            try {
                // Enum.Parse is case-sensitive here and also accepts numeric strings; an unknown
                // name throws, is reported, and the method returns null.
                DrugEnum drugEnum = (DrugEnum)Enum.Parse(typeof(DrugEnum), drugEnumName);
                return this.getDrugFromDrugEnum(drugEnum);
            }
            catch (Exception e) {
                NetDataLib.ClientWarningManager.@get().reportException(e, Translator.SimbabyDrugManager + e.Message);
            }

            return null;
        }

        public Drug getDrugFromDrugEnum(DrugEnum drugEnum)
        {
            foreach (Drug drug in _list)
            {
                if (drug.getId() == drugEnum)
                {
                    return drug;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first drug that reports owning the RF_ID, or null.
        /// </summary>
        public Drug getDrugFromRF_ID(string RF_ID_) {
            foreach (Drug drug in _list) {
                if (drug.hasRF_ID(RF_ID_)) {
                    return drug;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first non-null concentration any drug resolves for the RF_ID, or null.
        /// </summary>
        public Concentration getConcectrationFromRF_ID(string RF_ID_)
        {
            foreach (Drug drug in _list)
            {
                Concentration c = drug.getConcentrationFromRF_ID(RF_ID_);
                if (c != null)
                    return c;
            }

            return null;
        }

        /// <summary>
        /// Builds and sorts a separate list, so unlike getDrugs it leaves the order of the
        /// catalog's own list unchanged.
        /// </summary>
        public ArrayList getDrugsByCategory(DrugCategory category)
        {
            IComparer comparer;
            ArrayList subList = new ArrayList();
            foreach (Drug drug in _list)
            {
                if (drug.getCategory() == category)
                {
                    subList.Add(drug);
                }
            }
            comparer = new DrugSortingClass();
            subList.Sort(comparer);
            return subList;
        }

        public ICollection getCategoryNames()
        {
            return _categories.Values;
        }

        public string getCategoryName(DrugCategory category)
        {
            // The category is expected to be one seen during construction, since the name comes
            // only from the cached map.
            int index = _categories.IndexOfKey(category);
            return (string)_categories.GetByIndex(index);
        }

        public DrugCategory nameToCategory(string categoryName)
        {
            // IndexOfValue matches the stored translated string exactly, so case matters here; an
            // unknown name gives DrugCategory.uninitialized.
            int categoryIndex = _categories.IndexOfValue(categoryName);
            return (categoryIndex >= 0) ? (DrugCategory)_categories.GetKey(categoryIndex) : DrugCategory.uninitialized;
        }

        public string getRouteName(AdminType route)
        {
            // The route is expected to be one seen during construction, since the name comes only
            // from the cached map.
            int index = _routes.IndexOfKey(route);
            return (string)_routes.GetByIndex(index);
        }

        public string getTranslatedRouteName(AdminType route)
        {
            // Translates directly from the enum name without using the route map, so it also works
            // for routes no record used.
            return Translator.drugAdminTypeTranslate(route.ToString());
        }

        // converts a string e.g. IV to the enum representation in the server
        public AdminType enumStringToRoute(string routeEnum)
        {
            try
            {
                // An unparseable string is reported and mapped to AdminType.Null rather than
                // thrown.
                return (AdminType)Enum.Parse(typeof(AdminType), routeEnum);
            }
            catch (Exception e)
            {
                NetDataLib.ClientWarningManager.@get().reportException(e, Translator.DrugList_1 + e.Message);
                return AdminType.Null;
            }
        }
    }
}
