using System.Diagnostics;
using System.Globalization;
using System.Resources;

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
            string text = resources.GetString(msgid);
            if (text == null && reportMissing)
                Trace.WriteLine("No translation: " + msgid);
            return text ?? msgid;
        }

        /// <summary>The name of a drug (a DrugEnum name) in the user's language</summary>
        public static string drugNameTranslate(string drugName)
        {
            return resources.GetString("Drug_" + drugName) ?? drugName;
        }

        /// <summary>The name of a drug administration route (an AdminType name, or INHALER) in the user's language</summary>
        public static string drugAdminTypeTranslate(string adminType)
        {
            return resources.GetString("AdminType_" + adminType) ?? adminType;
        }
    }
}
