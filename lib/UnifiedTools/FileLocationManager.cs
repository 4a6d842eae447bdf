using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lleap.Common.Abstractions;
using UnifiedTools_CS;

namespace UnifiedTools
{
    /// <summary>
    /// Finds the folder where a kind of file (<see cref="FileLocationEnum"/>) is kept: one folder per kind under the
    /// common base folder, or under the same folders in the user's documents, optionally one folder per locale.
    /// Below it lie the manikin categories: scenarios and themes by manikin type, voices by gender and age group.
    /// </summary>
    public class FileLocationManager
    {
        // The kinds kept per manikin type, per gender and age group, and per language by default
        private static readonly FileLocationEnum[] byManikinType = { FileLocationEnum.Scenario, FileLocationEnum.Themes };
        private static readonly FileLocationEnum[] localizedKinds = { FileLocationEnum.Scenario, FileLocationEnum.Themes, FileLocationEnum.Patient, FileLocationEnum.Voice };

        // The installed default resources (copied into the kinds' folders by CreateDirectories): the "Resources" folder of the
        // instructor application, whose folder the vendor's registry key of the product names
        private const string PRODUCTS_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Zalrevel\";
        private const string INSTALL_DIR_VALUE = "InstallationDirectory";
        private const string RESOURCES_FOLDER = "Resources";

        private readonly bool allowUserFolders;
        private readonly string basePath;
        private readonly string locale;
        private string manikinType;
        private string gender;
        private double age = -1;
        private double geriatricYears = double.MaxValue, adultYears = double.MaxValue, childYears = double.MaxValue;

        /// <param name="allowUserFolders">true if paths may lie in the user's documents folder</param>
        /// <param name="basePath">the common base folder, e.g. the common application data folder and below</param>
        /// <param name="locale">the language of the localized folders</param>
        public FileLocationManager(bool allowUserFolders, string basePath, string locale)
        {
            this.allowUserFolders = allowUserFolders;
            this.basePath = Normalize(basePath);
            this.locale = locale;
        }

        /// <summary>The language of the localized folders in place of the one given at construction (the session's language)</summary>
        public CultureInfo ForcedLocale { get; set; }

        private string Locale
        {
            get { return ForcedLocale != null ? ForcedLocale.TwoLetterISOLanguageName : locale; }
        }

        /// <summary>The ages (in years) from which a patient is geriatric, adult and a child; younger is an infant</summary>
        public void SetAgeThresholds(double geriatric, double adult, double child)
        {
            geriatricYears = geriatric;
            adultYears = adult;
            childYears = child;
        }

        public void ManikinTypeChanged(string manikinType)
        {
            this.manikinType = manikinType;
        }

        public void ManikinGenderChanged(string gender)
        {
            this.gender = gender;
        }

        public void ManikinAgeChanged(double age)
        {
            this.age = age;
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
            string path = Path.Combine(root, FolderName(location));
            if (localized && !string.IsNullOrEmpty(Locale))
                path = Path.Combine(path, Locale);
            return path;
        }

        /// <summary>The folder of a kind of file for the current manikin (type, gender, age), in its default language folder</summary>
        public string GetPath(FileLocationEnum location)
        {
            return GetPath(location, null, null, -1, localizedKinds.Contains(location));
        }

        /// <summary>The folder of a kind of file for the current manikin, localized or not</summary>
        public string GetPath(FileLocationEnum location, bool localized)
        {
            return GetPath(location, null, null, -1, localized);
        }

        /// <summary>The folder of a kind of file for a gender and age (in years) in place of the current manikin's</summary>
        public string GetPath(FileLocationEnum location, string gender, double age)
        {
            return GetPath(location, null, gender, age, localizedKinds.Contains(location));
        }

        /// <summary>
        /// The folder of a kind of file for a manikin type, gender and age; null, null and a negative age stand for the
        /// current manikin's. The folder may not exist.
        /// </summary>
        public string GetPath(FileLocationEnum location, string manikinType, string gender, double age, bool localized)
        {
            string path = GetPathWithoutCategory(location, localized);
            if (byManikinType.Contains(location))
            {
                string type = manikinType ?? this.manikinType;
                if (!string.IsNullOrEmpty(type))
                    path = Path.Combine(path, type);
            }
            else if (location == FileLocationEnum.Voice)
            {
                string g = gender ?? this.gender;
                double a = age >= 0 ? age : this.age;
                if (!string.IsNullOrEmpty(g))
                    path = Path.Combine(path, g);
                if (a >= 0)
                    path = Path.Combine(path, AgeGroup(a));
            }
            return path;
        }

        /// <summary>The folder of a kind of file for a manikin type; with allowStepUp the kind's folder where the type has none</summary>
        public string GetManikinTypePath(FileLocationEnum location, string manikinType, bool allowStepUp = true)
        {
            string kindPath = GetPathWithoutCategory(location, localizedKinds.Contains(location));
            string path = Path.Combine(kindPath, manikinType);
            return allowStepUp && !Directory.Exists(path) ? kindPath : path;
        }

        /// <summary>
        /// Creates each kind's folder, in all languages and in the current one, with a folder per manikin type for the kinds
        /// kept by type; then plans the copies of the installed default resource folders <paramref name="resourceFolders"/>
        /// (named as the kinds' folders) into them: files missing there are copied, a differing file there is reported as
        /// already existing or newer, an equal one is left out.
        /// </summary>
        public List<CopyOperation> CreateDirectories(List<string> manikinTypes, List<string> resourceFolders)
        {
            foreach (FileLocationEnum kind in Enum.GetValues(typeof(FileLocationEnum)))
            {
                Directory.CreateDirectory(GetPathWithoutCategory(kind));
                Directory.CreateDirectory(GetPathWithoutCategory(kind, true));
                if (byManikinType.Contains(kind))
                {
                    foreach (string type in manikinTypes)
                        Directory.CreateDirectory(Path.Combine(GetPathWithoutCategory(kind, localizedKinds.Contains(kind)), type));
                }
            }

            var operations = new List<CopyOperation>();
            object installed = RegistryAccessor.GetValue(PRODUCTS_KEY + ResourceCopy.ResourceIAKey, INSTALL_DIR_VALUE, null);
            if (installed == null)
                return operations;
            foreach (string folder in resourceFolders)
            {
                string source = Path.Combine(installed.ToString(), RESOURCES_FOLDER, folder);
                FileLocationEnum kind;
                if (!Directory.Exists(source) || !TryGetKind(folder, out kind))
                    continue;
                string target = GetPathWithoutCategory(kind, localizedKinds.Contains(kind));
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    var from = new FileInfo(file);
                    var to = new FileInfo(Path.Combine(target, file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar)));
                    if (!to.Exists)
                        operations.Add(new CopyOperation(from.FullName, to.FullName, CopyOperation.OperationResult.Copy));
                    else if (to.LastWriteTimeUtc > from.LastWriteTimeUtc)
                        operations.Add(new CopyOperation(from.FullName, to.FullName, CopyOperation.OperationResult.NewerFileExistsInTargetLocation));
                    else if (to.LastWriteTimeUtc != from.LastWriteTimeUtc || to.Length != from.Length)
                        operations.Add(new CopyOperation(from.FullName, to.FullName, CopyOperation.OperationResult.TargetAlreadyExists));
                }
            }
            return operations;
        }

        // The folder of a kind: its name, but "Window layouts" as the installed resources name it
        private static string FolderName(FileLocationEnum location)
        {
            return location == FileLocationEnum.WindowLayout ? "Window layouts" : location.ToString();
        }

        private static bool TryGetKind(string folderName, out FileLocationEnum kind)
        {
            foreach (FileLocationEnum k in Enum.GetValues(typeof(FileLocationEnum)))
            {
                if (string.Equals(FolderName(k), folderName, StringComparison.OrdinalIgnoreCase))
                {
                    kind = k;
                    return true;
                }
            }
            kind = default(FileLocationEnum);
            return false;
        }

        private string AgeGroup(double years)
        {
            if (years >= geriatricYears) return "Geriatric";
            if (years >= adultYears) return "Adult";
            if (years >= childYears) return "Child";
            return "Infant";
        }

        // Callers write Windows separators
        private static string Normalize(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
