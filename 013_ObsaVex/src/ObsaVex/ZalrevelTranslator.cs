using System.Collections.Generic;
using System.Resources;

namespace ObsaVex
{
    using NetParamLibCS;

    /// <summary>
    /// Translations lookup.
    /// </summary>
    public class ZalrevelTranslator : NetParamLibCS.Translator
    {
        #region Public methods

        /// <summary>
        /// Translates text according to the resource file.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Translated text or original text if no translation found.</returns>
        public string translate(string key)
        {
            foreach(ResourceManager rm in m_resourceManagers)
            {
                string result = rm.GetString(key);
                if(result != null)
                {
                    if(result.Length == 0)
                        return key;
                    return result;
                }
            }
            return key;
        }

        /// <summary>
        /// Translates text according to the resource file.
        /// </summary>
        /// <param name="key">Key for text</param>
        /// <param name="defaultValue">Value to be returned if no text is found.</param>
        /// <returns>Translated text or defaultValue if no translation found.</returns>
        public string translate(string key, string defaultValue)
        {
            foreach(ResourceManager rm in m_resourceManagers)
            {
                string result = rm.GetString(key);
                if(result != null)
                {
                    if(result.Length == 0)
                        return defaultValue;
                    return result;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Adds a resource manager to be used in translations.
        /// </summary>
        /// <param name="rm"></param>
        public void addResourceManager(ResourceManager rm)
        {
            m_resourceManagers.Add(rm);
        }
        #endregion

        #region Private attributes

        private List<ResourceManager> m_resourceManagers = new List<ResourceManager>();

        #endregion

    } // end of ZalrevelTranslator.
}
