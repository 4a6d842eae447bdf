/*
 * Holds one drug's display name and its first admin info, plus every route it can be given by,
 * keyed by translated route name and mapped to the raw admin type.
 */
using System.Collections.Generic;
using DruglibManaged;
using SapsCommonResources;

namespace CommonActionEditor
{
    public class Drug
    {
        string displayName;
        DrugAdminInfo drugInfo;

        public string DisplayName { get { return displayName; } }
        public string DrugEnumString { get { return drugInfo.drugId.ToString(); } }
        public Dictionary<string, string> AdminTypeList { get { return adminList; } }

        private Dictionary<string, string> adminList = new Dictionary<string, string>();

        public Drug(string name, DrugAdminInfo info)
        {
            this.displayName = name;
            this.drugInfo = info;
            AddAdminType(info);
        }

        /// <summary>
        /// Inhaler pictures are translated as INHALER instead of their admin type, but the stored
        /// value stays the raw admin type. A translated name already present keeps its first value.
        /// </summary>
        public void AddAdminType(DrugAdminInfo drugInfo)
        {
            string adminType = drugInfo.adminType.ToString();
            if (drugInfo.picture == FocusPictureType.PICT_INHALER)
                adminType = "INHALER";
            string transAdminType = Translator.drugAdminTypeTranslate(adminType);
            if (!adminList.ContainsKey(transAdminType))
                adminList.Add(transAdminType, drugInfo.adminType.ToString());
        }
    }
}
