/*
 * Looks up the editor's localized texts through a single ResourceManager that is created on first
 * request.
 */
using System.Globalization;
using System.Resources;

namespace CommonActionEditor
{
    /// <summary>
    /// The editor's own texts, looked up in StringTranslations.resx.
    /// </summary>
    internal static class StringTranslations
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on the first read and then reused for every lookup.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CommonActionEditor.StringTranslations", typeof(StringTranslations).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Looked up again on each read with the current UI culture, so a culture change shows at
        /// the next read; a missing key gives null.
        /// </summary>
        internal static string AppName => ResourceManager.GetString("AppName", CultureInfo.CurrentUICulture);
    }
}
