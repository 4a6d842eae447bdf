using System.Globalization;

namespace ObsaVex
{
    /// <summary>
    /// The strings that 013's classes read as Translator.&lt;File&gt;_&lt;n&gt;, beside the SapsCommonResources.Translator
    /// members they call through the same name, which hand on to it. Internal: 006's Translator stays SapsCommonResources'.
    /// </summary>
    internal static class Translator
    {
        public static string Locale { get { return SapsCommonResources.Translator.Locale; } }
        public static CultureInfo DrugAliasLocation { get { return SapsCommonResources.Translator.DrugAliasLocation; } }
        public static string Get(string key) { return SapsCommonResources.Translator.Get(key); }
        public static string gettextTranslate(string text, bool reportMissing) { return SapsCommonResources.Translator.gettextTranslate(text, reportMissing); }
        public static string drugNameTranslate(string drug) { return SapsCommonResources.Translator.drugNameTranslate(drug); }
        public static string drugAdminTypeTranslate(string route) { return SapsCommonResources.Translator.drugAdminTypeTranslate(route); }
        public static string drugCategoryTranslate(string category) { return SapsCommonResources.Translator.drugCategoryTranslate(category); }
        public static string drugStringTranslate(string text) { return SapsCommonResources.Translator.drugStringTranslate(text); }

        // Property names that DirectoryEntry notifies
        public const string DirectoryEntry_1 = "IsContainerVisible";
        public const string DirectoryEntry_2 = "lockState";
        public const string DirectoryEntry_3 = "IsExpanded";
        public const string DirectoryEntry_4 = "IsSelected";
        public const string DirectoryEntry_5 = "IsSelected";
        public const string DirectoryEntry_6 = "IsConvertedLegacy";
        /// <summary>The display name with its path.</summary>
        public const string DirectoryEntry_7 = "{0} ({1})";

        /// <summary>Start of a comment line in a drug alias file.</summary>
        public const string DrugAliasList = "#";
        public const string DrugAliasList_1 = "Line {0} of the drug alias file needs an alias and a drug name separated by a comma";
        public const string DrugAliasList_2 = "Line {0} of the drug alias file has an empty alias or drug name";
        /// <summary>Extension of the drug alias files, named by language ("de.txt") or the default name.</summary>
        public const string DrugAliasList_3 = ".txt";
        public const string DrugAliasList_4 = "default";
        /// <summary>Traditional Chinese shares "zh" with Simplified: its file has a name of its own (a plain choice).</summary>
        public const string DrugAliasList_5 = "zh-TW";
        public const string DrugAliasList_6 = "zh-TW";
        public const string DrugAliasList_7 = "The drug alias file {0} was not found";
        public const string DrugAliasList_8 = "Failed to read the drug alias file {0}";

        public const string DrugList = "No drug list was received from the server";
        public const string DrugList_1 = "Unknown drug route: ";
        public const string SimbabyDrugManager = "Unknown drug: ";

        /// <summary>Format of a rounded dose, and what stands between dose and unit.</summary>
        public const string DrugSupportMethods = "G";
        public const string DrugSupportMethods_1 = " ";

        /// <summary>"Alias [drug]", as Drug.UnpackAliasAndDrugName takes it apart.</summary>
        public const string aliasDrugSeparator = " [";
        public const string ScenarioSyntaxChecker = "]";
        public const string empty = "";
    }
}
