using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;

namespace SapsCommonResources
{
    /// <summary>
    /// The resources of the running session: its language, the scenario's own texts in each language (the .resx files of the
    /// unpacked scenario, "Texts.de.resx" for German, "Texts.resx" for all languages) and the units of the response and event values.
    /// </summary>
    public class SessionResources
    {
        private static readonly SessionResources instance = new SessionResources();

        private readonly object sync = new object();
        private CultureInfo sessionLanguage;
        // culture name ("" for the files of all languages) -> key -> text
        private Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();
        private Dictionary<string, string> responseValueUnits = new Dictionary<string, string>();
        private Dictionary<string, string> eventValueUnits = new Dictionary<string, string>();

        public static SessionResources Get()
        {
            return instance;
        }

        /// <summary>The session's language: the one set, else the user interface's</summary>
        public CultureInfo GetSessionLanguage()
        {
            return sessionLanguage ?? new CultureInfo(Translator.SpecificLocale);
        }

        public void SetSessionLanguage(CultureInfo language)
        {
            sessionLanguage = language;
        }

        /// <summary>Reads the scenario's texts from the .resx files in <paramref name="dir"/>, in place of those of the scenario before</summary>
        public void LoadScenarioResourcesFromDir(string dir)
        {
            var loaded = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (string file in Directory.GetFiles(dir, "*.resx"))
            {
                // "Texts.de-DE.resx": the culture is the last part of the name, when it names one
                string name = Path.GetFileNameWithoutExtension(file);
                string culture = Path.GetExtension(name).TrimStart('.');
                try
                {
                    culture = culture.Length == 0 ? "" : CultureInfo.GetCultureInfo(culture).Name;
                }
                catch (CultureNotFoundException)
                {
                    culture = "";
                }
                Dictionary<string, string> table;
                if (!loaded.TryGetValue(culture, out table))
                    loaded[culture] = table = new Dictionary<string, string>();
                using (var reader = new ResXResourceReader(file))
                {
                    foreach (DictionaryEntry entry in reader)
                    {
                        if (entry.Value is string)
                            table[(string)entry.Key] = (string)entry.Value;
                    }
                }
            }
            lock (sync)
                texts = loaded;
        }

        public void SetResponseValueUnits(Dictionary<string, string> units)
        {
            responseValueUnits = units ?? new Dictionary<string, string>();
        }

        public void SetEventValueUnits(Dictionary<string, string> units)
        {
            eventValueUnits = units ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// The presentation text of <paramref name="key"/> ("ManikinNameEnum.SimMan3G") in the session's language, into
        /// <paramref name="text"/>; without a translation an empty text becomes the key's last part. True when translated.
        /// </summary>
        public bool TranslatePresentation(string key, ref string text)
        {
            string found;
            if (TryGet(key, out found))
            {
                text = found;
                return true;
            }
            if (string.IsNullOrEmpty(text))
                text = key.Substring(key.LastIndexOf('.') + 1);
            return false;
        }

        /// <summary>The scenario's text of a key: of the session's language, its neutral language, then all languages</summary>
        internal bool TryGet(string key, out string text)
        {
            CultureInfo language = GetSessionLanguage();
            lock (sync)
            {
                foreach (string culture in new[] { language.Name, language.TwoLetterISOLanguageName, "" })
                {
                    Dictionary<string, string> table;
                    if (texts.TryGetValue(culture, out table) && table.TryGetValue(key, out text))
                        return true;
                }
            }
            text = null;
            return false;
        }
    }
}
