using System;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace SapsCommonResources
{
    /// <summary>
    /// Translates the programs' texts into the language of the user interface: resource texts by their key,
    /// gettext texts by their English text, drug names and drug administration routes by their enum names.
    /// A text without a translation is returned as it is.
    /// </summary>
    public static class Translator
    {
        private static readonly ResourceManager resources =
            new ResourceManager("SapsCommonResources.Resources.Translations", typeof(Translator).Assembly);

        /// <summary>The two-letter language of the user interface</summary>
        public static string Locale
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
        }

        /// <summary>The specific culture of the user interface ("en-US"): a neutral language gets its usual country</summary>
        public static string SpecificLocale
        {
            get
            {
                CultureInfo ui = CultureInfo.CurrentUICulture;
                return ui.IsNeutralCulture ? CultureInfo.CreateSpecificCulture(ui.Name).Name : ui.Name;
            }
        }

        private static CultureInfo drugCulture;

        /// <summary>The language of the drug names (which drug alias file is read): set by SetDrugCulture, else the user interface's</summary>
        public static CultureInfo DrugAliasLocation
        {
            get { return drugCulture ?? CultureInfo.CurrentUICulture; }
        }

        /// <summary>Sets the drug names' language: the configured language, else the one selected at installation; neither keeps the user interface's</summary>
        public static void SetDrugCulture(string configuredLanguage, string selectedLanguage)
        {
            string name = !string.IsNullOrEmpty(configuredLanguage) ? configuredLanguage : selectedLanguage;
            if (!string.IsNullOrEmpty(name))
                drugCulture = new CultureInfo(name);
        }

        /// <summary>
        /// Sets the user interface's language: from a start argument "language=&lt;culture&gt;" (also "-language=" or "/language="),
        /// else the language selected at installation; neither keeps the system's.
        /// </summary>
        public static void setCultureInfoFromStartArgs(string[] args, string selectedLanguage)
        {
            string name = selectedLanguage;
            foreach (string arg in args ?? new string[0])
            {
                string a = arg.TrimStart('-', '/');
                if (a.StartsWith("language=", StringComparison.OrdinalIgnoreCase))
                    name = a.Substring("language=".Length);
            }
            if (string.IsNullOrEmpty(name))
                return;
            CultureInfo culture = new CultureInfo(name);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        private static bool bridgeEnabled;

        /// <summary>From now on the texts are looked up in the session's own resources (the scenario's translations) first</summary>
        public static void SapsCommonResourcesBridge_enableBridge()
        {
            bridgeEnabled = true;
        }

        /// <summary>
        /// Asks, when the system's regional formats are of another language than <paramref name="specificLocale"/>, whether the
        /// program shall use the formats of its own language, and does so on yes.
        /// </summary>
        public static void QueryAboutChangingSystemLocale(string specificLocale, IWin32Window owner)
        {
            if (string.IsNullOrEmpty(specificLocale) || CultureInfo.CurrentCulture.Name == specificLocale)
                return;
            CultureInfo culture = new CultureInfo(specificLocale);
            string question = string.Format(gettextTranslate("The regional format of the system ({0}) differs from the language of the program ({1}). Use the formats of {1}?", false),
                CultureInfo.CurrentCulture.DisplayName, culture.DisplayName);
            if (MessageBox.Show(owner, question, resTranslate("Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
        }

        /// <summary>The text of a resource key, the session's translation first once the bridge is enabled; null when there is none</summary>
        private static string Lookup(string key)
        {
            string text = null;
            if (bridgeEnabled)
                SessionResources.Get().TryGet(key, out text);
            return text ?? resources.GetString(key);
        }

        /// <summary>The text of a resource key in the user's language, or the key</summary>
        public static string Get(string key)
        {
            return Lookup(key) ?? key;
        }

        /// <summary>The text of a resource key in the user's language</summary>
        public static string resTranslate(string key)
        {
            return resources.GetString(key) ?? key;
        }

        /// <summary>The text of a resource key in the neutral language, for texts that are stored in files</summary>
        public static string resNoTranslate(string key)
        {
            return resources.GetString(key, CultureInfo.InvariantCulture) ?? key;
        }

        /// <summary>The translation of an English text</summary>
        /// <param name="reportMissing">true to trace a text that has no translation</param>
        public static string gettextTranslate(string msgid, bool reportMissing)
        {
            string text = Lookup(msgid);
            if (text == null && reportMissing)
                Trace.WriteLine("No translation: " + msgid);
            return text ?? msgid;
        }

        /// <summary>The name of a drug (a DrugEnum name) in the user's language</summary>
        public static string drugNameTranslate(string drugName)
        {
            return resources.GetString("Drug_" + drugName) ?? drugName;
        }

        /// <summary>The name of a drug category (a DrugCategory name) in the user's language</summary>
        public static string drugCategoryTranslate(string category)
        {
            return resources.GetString("DrugCategory_" + category) ?? category;
        }

        /// <summary>A drug text ("Bolus", ...) in the user's language</summary>
        public static string drugStringTranslate(string text)
        {
            return resources.GetString("DrugString_" + text) ?? text;
        }

        /// <summary>A patient's name, as a patient case names it, in the user's language</summary>
        public static string patientNameTranslate(string name)
        {
            return Lookup("PatientName_" + name) ?? name;
        }

        /// <summary>A patient case's short description in the user's language</summary>
        public static string patientShortDescriptionTranslate(string description)
        {
            return Lookup("PatientDescription_" + description) ?? description;
        }

        /// <summary>The name of a drug administration route (an AdminType name, or INHALER) in the user's language</summary>
        public static string drugAdminTypeTranslate(string adminType)
        {
            return resources.GetString("AdminType_" + adminType) ?? adminType;
        }
    }
}
