/*
 * Holds a map from drug names to alias lists, loaded from a text file picked by the translator's
 * alias culture, and models a drug with its list of concentrations. LoadFromDefaultLocation
 * chooses the file and passes it to Read, which turns each "alias, name" line into an Add call.
 * Write emits a header, a count, a section per drug and an end marker, and Read skips all of
 * these. Drug keeps the constructor's default concentration first in its list, links each
 * concentration back to itself, and finds concentrations by RF_ID.
 */
namespace ObsaVex
{
    using SapsCommonResources;
    using NetRpcLib;
    using NetCommonLib;
    using DrugEnum = DruglibManaged.DrugEnum;
    using DrugCategory = DruglibManaged.DrugCategory;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public class DrugAliasList
    {
        /// <summary>
        /// First line written by Write; Read skips any line that starts with it.
        /// </summary>
        private const string header = "drugalias";

        /// <summary>Dictionary from the drug name to all different aliases.</summary>
        public Dictionary<string,List<string>> aliases = new Dictionary<string, List<string>>();

        public DrugAliasList()
        {

        }

        /// <summary>Return a list of the aliases for a drug</summary>
        /// <param name="name">Drug name</param>
        /// <returns>List of aliases.</returns>
        public List<string> GetAliases(string name)
        {
            if( aliases.TryGetValue(name.ToLower(), out var result))
            {
                // Returns the stored list itself, so a caller that changes it changes the map.
                return result;
            }
            else
            {
                // A fresh list that is not stored, so adding to it has no effect on the map.
                return new List<string>();
            }


        }

        public void Write(TextWriter writer)
        {
            writer.WriteLine(header);
            // Written as a FILETIME tick count (100 ns units since 1601 UTC); Read skips it
            // because it has '=' but no comma.
            writer.WriteLine("generated={0}", DateTime.Now.ToFileTimeUtc());
            writer.WriteLine("drugs={0}", aliases.Keys.Count);

            foreach (var key in aliases.Keys)
            {
                writer.WriteLine();
                writer.WriteLine("[{0}]", key);
                foreach (var alias in aliases[key])
                {
                    // Each alias is written as "alias, name", the same order Read parses back.
                    writer.WriteLine("{0}{1}", alias + ", ", key);
                }
            }

            writer.WriteLine("[eof]");
        }

        /// <summary>
        /// Matching is case-sensitive. An alias already in the name's list is not added again, and
        /// insertion order is kept.
        /// </summary>
        public void Add( string name, string alias)
        {
            if( aliases.TryGetValue(name, out List<string> list))
            {
                if( !list.Contains(alias))
                {
                    list.Add(alias);
                }
                else
                {
                    // ignore exact duplicates
                }
            }
            else
            {
                list = new List<string>();
                list.Add(alias);
                aliases.Add(name, list);
            }
        }

        public void Clear()
        {
            aliases.Clear();
        }

        /// <summary>
        /// Returns the number of lines read, skipped lines included. A thrown exception stops the
        /// read, but pairs added before the bad line stay in the map.
        /// </summary>
        public int Read(TextReader reader)
        {
            int lineNumber = 0;

            while (reader.Peek() >= 0)
            {
                var line = reader.ReadLine().TrimStart();

                lineNumber++;

                if (line.StartsWith(Translator.DrugAliasList))
                {
                    continue;
                }

                if (line.Length == 0)
                {
                    continue;
                }

                // Skips header lines, "[...]" section lines, and key=value lines without a comma.
                // A line with both '=' and ',' is still parsed as an alias pair.
                if (line.StartsWith(header) || line.StartsWith("[") || (line.IndexOf('=') >= 0 && line.IndexOf(',') < 0))
                {
                    continue;
                }
                // Empty fields are dropped, so ",,," gives no entries and is skipped. ",aspirin"
                // gives one entry and throws below. Fields after the second are ignored.
                var result = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                if (result.Length == 0)
                {
                    continue;
                }

                if (result.Length < 2)
                {
                    throw new ApplicationException(string.Format(Translator.gettextTranslate(Translator.DrugAliasList_1, false), lineNumber));
                }

                // For "ASA , Aspirin" this gives alias "asa" and name "aspirin". Note the field
                // order: alias first, then drug name.
                var alias = result[0].TrimStart().TrimEnd().ToLower();
                var name = result[1].TrimStart().TrimEnd().ToLower();

                // A field of spaces survives RemoveEmptyEntries but trims to empty, so "asa,   "
                // throws here.
                if (alias.Length == 0 || name.Length == 0)
                {
                    throw new ApplicationException(string.Format(Translator.gettextTranslate(Translator.DrugAliasList_2, false), lineNumber));
                }

                this.Add(name, alias);
            }

            return lineNumber;
        }

        /// <summary>Load the file from the default location.</summary>
        /// <returns></returns>
        public static DrugAliasList LoadFromDefaultLocation()
        {
            string fileName = Translator.DrugAliasList_4;

            string extension;
            // For one specific culture a fixed file prefix is used; for any other culture the
            // two-letter language code is used.
            if (Translator.DrugAliasLocation.Equals(new CultureInfo(Translator.DrugAliasList_5)))
            {
                extension = Translator.DrugAliasList_6;
            }
            else
            {
                extension = Translator.DrugAliasLocation.TwoLetterISOLanguageName;
            }

            var fullPath = FolderManager.Get().GetDrugAliasFolder() + Path.DirectorySeparatorChar.ToString() + extension + Translator.DrugAliasList_3;

            // Falls back to the generic base file name when no language-specific file exists.
            if( !File.Exists(fullPath))
            {
                fullPath = FolderManager.Get().GetDrugAliasFolder() + Path.DirectorySeparatorChar.ToString() + fileName + Translator.DrugAliasList_3;
            }

            var result = new DrugAliasList();

            if (!File.Exists(fullPath))
            {
                NetDataLib.ClientWarningManager.@get().reportError(string.Format(Translator.gettextTranslate(Translator.DrugAliasList_7, false), fullPath));

                // A missing file is reported and yields an empty list, not an exception.
                return result;
            }

            try
            {
                using(var reader = new StreamReader(fullPath))
                {
                    result.Read(reader);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, not thrown; the returned list keeps whatever was parsed
                // before the failure.
                NetDataLib.ClientWarningManager.@get().reportException(ex, string.Format(Translator.gettextTranslate(Translator.DrugAliasList_8, false), fullPath));
            }

            return result;
        }
    }


    public class Drug
    {
        private string _name;
        private Concentration _defaultConcentration;
        private DrugEnum _id;
        private DrugCategory _category;
        /// <summary>
        /// Separate from DrugAliasList; filled only through the AliasNames setter or by changing
        /// the returned list.
        /// </summary>
        private List<string> aliasNames = new List<string>();

        private ArrayList _concentrations = new ArrayList();

        public Drug(DrugEnum drugId_, string name_, Concentration defaultConcentration_, DrugCategory category_)
        {
            _id = drugId_;
            _name = name_;
            _defaultConcentration = defaultConcentration_;
            // Adding the default first puts it at index 0, which getDefaultRoutePicture relies on.
            addConcentration(defaultConcentration_);
            _category = category_;
        }

        public List<string> AliasNames
        {
            get { return aliasNames;  }
            set { aliasNames = value; }
        }

        public void addConcentration(Concentration concentration)
        {
            // Gives each concentration a back-reference to this drug before it joins the list.
            concentration.setDrug(this);
            _concentrations.Add(concentration);
        }

        public Concentration getDefaultConcentration()
        {
            return _defaultConcentration;
        }
        public string getName()
        {
            return _name;
        }
        public string getTranslatedName()
        {
            return Translator.drugNameTranslate(_name);
        }
        public DrugEnum getId()
        {
            return _id;
        }
        public string getIdAsString()
        {
            return _id.ToString();
        }
        public FocusPictureType getDefaultRoutePicture() {
            if (_concentrations.Count > 0) {
                return ((Concentration)_concentrations[0]).getRoutePicture();
            }
            else {
                // Covers an empty list, which can only happen if a caller empties the list
                // returned by getConcentrations.
                return default(FocusPictureType);
            }
        }

        public ArrayList getConcentrations()
        {
            // Returns the live list, not a copy.
            return _concentrations;
        }

        public ArrayList getRoutePictures()
        {
            ArrayList list = new ArrayList();
            
            // Used as a set, so each route picture appears once, in first-seen order: pictures A,
            // B, A give [A, B].
            Hashtable touched = new Hashtable();

            foreach (Concentration c in this._concentrations)
            {
                if (!touched.ContainsKey(c.getRoutePicture()))
                {
                    list.Add(c.getRoutePicture());
                    touched.Add(c.getRoutePicture(), null);
                }
            }
            return list;
        }
        public DrugCategory getCategory()
        {
            return _category;
        }

        public bool hasRF_ID(string RF_ID_) {
            foreach (Concentration concentration in getConcentrations()) {
                if (concentration.getRF_ID().Equals(RF_ID_)) {
                    return true;
                }
            }
            return false;
        }

        public Concentration getConcentrationFromRF_ID(string RF_ID_)
        {
            foreach (Concentration concentration in getConcentrations())
            {
                if (concentration.getRF_ID().Equals(RF_ID_))
                {
                    // Returns the first concentration with a matching RF_ID; null means no match.
                    return concentration;
                }
            }

            return null;
        }

        public static string PackAliasAndDrugName(string drugName, string aliasName)
        {
            // Brackets in the alias become parentheses, so a '[' found by UnpackAliasAndDrugName
            // cannot come from the alias.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(aliasName).Replace('[','(').Replace(']',')') + Translator.aliasDrugSeparator + drugName + Translator.ScenarioSyntaxChecker;
        }

        public static void UnpackAliasAndDrugName(string drugAliasName, out string drugName, out string aliasName)
        {
            var start = drugAliasName.IndexOf('[');
            var end = drugAliasName.IndexOf(']');
            if (start >= 0)
            {
                // For "Asa [aspirin]", start is 4 and end is 12, so drugName is "aspirin".
                // aliasName is "Asa", because one character before '[' is dropped.
                drugName = drugAliasName.Substring(start + 1, end - start - 1);
                aliasName = drugAliasName.Substring(0, start - 1);
            }
            else
            {
                // Without a '[' the whole string is taken as the drug name.
                drugName = drugAliasName;
                aliasName = Translator.empty;
            }
        }

        public override string ToString()
        {
            return getTranslatedName();
        }

    }
}
