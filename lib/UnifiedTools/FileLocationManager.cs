using System;
using System.IO;

namespace UnifiedTools
{
    /// <summary>
    /// Finds the folder where a kind of file (<see cref="FileLocationEnum"/>) is kept: one folder per kind under the
    /// common base folder, or under the same folders in the user's documents, optionally one folder per locale.
    /// </summary>
    public class FileLocationManager
    {
        private readonly bool allowUserFolders;
        private readonly string basePath;
        private readonly string locale;

        /// <param name="allowUserFolders">true if paths may lie in the user's documents folder</param>
        /// <param name="basePath">the common base folder, e.g. the common application data folder and below</param>
        /// <param name="locale">the language of the localized folders</param>
        public FileLocationManager(bool allowUserFolders, string basePath, string locale)
        {
            this.allowUserFolders = allowUserFolders;
            this.basePath = Normalize(basePath);
            this.locale = locale;
        }

        /// <summary>
        /// The folder of a kind of file, without the manikin categories below it. The folder may not exist.
        /// </summary>
        /// <param name="location">the kind of file</param>
        /// <param name="localized">true for the folder of the current locale</param>
        /// <param name="userFolder">true for the folder in the user's documents (when the manager allows it)</param>
        public string GetPathWithoutCategory(FileLocationEnum location, bool localized = false, bool userFolder = false)
        {
            string root = basePath;
            if (userFolder && allowUserFolders)
            {
                // The same folders below the user's documents as below the common application data folder
                string common = Normalize(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                string below = root.StartsWith(common) ? root.Substring(common.Length) : "";
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), below.TrimStart(Path.DirectorySeparatorChar));
            }
            string path = Path.Combine(root, location.ToString());
            if (localized && !string.IsNullOrEmpty(locale))
                path = Path.Combine(path, locale);
            return path;
        }

        // Callers write Windows separators
        private static string Normalize(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
