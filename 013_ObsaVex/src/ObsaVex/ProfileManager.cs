/*
 * Keeps track of which profile file the client is running, reads and writes the default-profile
 * pointer file, mirrors the selected profile name with the server, launches the profile editor,
 * and converts measured values into the display units the server reports. The single instance is
 * created on the first get(), and its constructor loads the running path from the pointer file or
 * falls back to an app setting. Once ConnectionObtained has created the server-mirrored parameter,
 * setting RunningProfileWithPath or calling SelectProfileOnServer uploads the file and publishes
 * its name; before that, these only change the local path. The unit getters ask NetClientManager
 * on every call, so each Convert method follows the current server value.
 */
using System;
using System.Text;
using NetClientLib;
using NetRpcLib;
using System.IO;
using NetParamLibCS;
using System.Diagnostics;
using System.Configuration;
using NetDataLib;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace ObsaVex
{
    ///<summary>ProfileManager purpose is to gather all similar file functons into one spot.</summary>
    public class ProfileManager
    {
        /// <summary>
        /// GetICPUnit casts the server integer straight to this enum; a number other than 1 or 2
        /// matches no case, so ConvertICP returns its input unrounded and GetICPUnitName returns
        /// the cO text.
        /// </summary>
        public enum ICPUnit
        {
            mmHg = 1,
            cmH2O = 2
        }

        /// <summary>
        /// Read the same way as ICPUnit; any value other than 1 is named with the cm text, and a
        /// value other than 0 or 1 makes ConvertTemperature return its input unrounded.
        /// </summary>
        public enum TemperatureUnit
        {
            Celsius = 0,
            Farenheit = 1
        }

        /// <summary>
        /// A value other than 0 or 1 gets the kg name, and ConvertWeight returns it unrounded.
        /// </summary>
        public enum WeightUnit
        {
            kg = 0,
            lb = 1
        }

        /// <summary>
        /// An unlisted number gets the cp unit name, the same as percent, and ConvertCO2 then
        /// returns its input unchanged.
        /// </summary>
        public enum CO2Unit
        {
            percent = 1,
            mmHg = 2,
            kPa = 3
        }

        private const string defaultProfileFileName = "default_profile.txt";

        // Singleton implementation
        private static ProfileManager theProfileManager = null;

        /// <summary>
        /// Starts at the fa.fk.c() value; the constructor compares against that value to decide
        /// whether to fall back to the app setting, and the setter never pushes it to the server.
        /// </summary>
        private static string theRunningProfileWithPath = fa.fk.c();

        /// <summary>
        /// Server-mirrored string holding the selected profile's file name; it stays null until
        /// ConnectionObtained runs, and while it is null the server-facing methods do nothing or
        /// return the fa.fk.c() value.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<string> theSelectedProfileNameParameter;

        private const string theProfileEditorExe = "ProfileEditor.exe";
        private const string degreeSymbol = "°";

        #region singleton
        /// <summary>
        /// GetDefaultProfile is called only for its side effect: when the pointer file names an
        /// existing file, it stores that path in the static field. Its return value is ignored.
        /// </summary>
        private ProfileManager()
        {
            try
            {
                GetDefaultProfile();

                // theProfileManager is still null while this constructor runs, so the assignment
                // below goes through the setter without uploading anything to the server.
                if (RunningProfileWithPath == fa.fk.c())
                {
                    string localProfiles = FolderManager.Get().GetLocalProfileDirectory();
                    string profileToUse = ConfigurationManager.AppSettings[fa.fk.bA()];

                    string path = Path.Combine(localProfiles, profileToUse);

                    RunningProfileWithPath = path;
                }
            }
            catch (Exception e)
            {
                // Any failure, for example the pointer file being held open elsewhere while it is
                // opened with FileShare.None, is shown to the user, and the instance is still
                // created.
                MessageBox.Show(fa.fk.cF() + e);
            }
        }

        /// <summary>
        /// Creates the instance on the first call; later calls return the same object.
        /// </summary>
        public static ProfileManager get()
        {
            if (theProfileManager == null)
            {
                theProfileManager = new ProfileManager();
            }

            return theProfileManager;
        }
        #endregion

        public string ProfileExtension
        {
            get { return FolderManager.profilesExt; }
        }
        public string HardwareConfigFileName
        {
            get { return fa.fk.cf(); }
        }

        public string RunningProfile
        {
            // For a running path D\a.ext, RunningProfile gives a.ext and RunningProfilePath gives
            // D.
            get { return Path.GetFileName(RunningProfileWithPath); }
        }

        public string RunningProfilePath
        {
            get { return Path.GetDirectoryName(RunningProfileWithPath); }
        }

        public string RunningProfileWithPath
        {
            get { return theRunningProfileWithPath; }
            set
            {
                // The server is updated only for a real change: a non-null value, not the initial
                // fa.fk.c() value, different from the current path, and only once the singleton
                // exists. SelectProfileOnServer writes its own joined path into the field, which
                // the assignment below then replaces with the value as given.
                if (value != null && value != fa.fk.c() && value != theRunningProfileWithPath && theProfileManager != null)
                {
                    get().SelectProfileOnServer(value);
                }

                theRunningProfileWithPath = value;
            }
        }

        /// <summary>
        /// Creates the server mirror of the selected-profile parameter and listens for its changes;
        /// this must run before SelectProfileOnServer or GetProfileNameOnServer can reach the
        /// server.
        /// </summary>
        public void ConnectionObtained(INetClient initializedNetClient)
        {
            ParameterMaker paramMaker = ParameterMaker.sGet();
            this.theSelectedProfileNameParameter = (ParameterDocValue<string>)paramMaker.createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.cG(), NetParamLibCS.ParameterType.String_REG);
            this.theSelectedProfileNameParameter.AddValueListener(OnProfileChanged);
        }

        protected void OnProfileChanged(object sender, EventArgs args)
        {
            // Called when the mirrored profile name changes; it discards the client's cached
            // profile data.
            NetClientLib.NetClientManager.sGet().clearProfileCaches();
        }

        // test to make if a file in in/was in profile dir.
        public bool FileExists(string profileName)
        {
            // profileName is joined to the directory of the running profile, not the local profile
            // directory, and must include its extension.
            return File.Exists(RunningProfilePath + Path.DirectorySeparatorChar + profileName);
        }

        /// <summary>
        /// Returns the path on the first line of the pointer file when that path exists, and also
        /// stores it as the running profile without the setter, so nothing is uploaded. Otherwise
        /// it returns the local profile directory joined with the app-setting file name, without
        /// storing it.
        /// </summary>
        public string GetDefaultProfile()
        {
            string profileDir = FolderManager.Get().GetLocalProfileDirectory();
            string readPath = profileDir + Path.DirectorySeparatorChar + fa.fk.cg();

            if (File.Exists(readPath))
            {
                using (FileStream file = new FileStream(readPath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader streamReader = new StreamReader(file, System.Text.Encoding.Default))
                    {
                        // ReadLine returns null for an empty file, and File.Exists(null) is false,
                        // so an empty file falls through to the app-setting path.
                        string profileInFile = streamReader.ReadLine();
                        if (File.Exists(profileInFile))
                        {
                            theRunningProfileWithPath = profileInFile;
                            return profileInFile;
                        } // else the file may contain "invalid data". We will fix that by saving the new profile below.
                    }
                } // using (FileStream ...
            } // if (File.Exists(readPath))

            return profileDir + Path.DirectorySeparatorChar + ConfigurationManager.AppSettings[fa.fk.bA()];
        }

        /// <summary>
        /// profileName is given without an extension; the line written is the running profile's
        /// directory, a separator, the name and ProfileExtension. The pointer file is overwritten,
        /// and failures are reported rather than thrown.
        /// </summary>
        public void SetDefaultProfile(string profileName)
        {
            string profileDir = FolderManager.Get().GetLocalProfileDirectory();
            string writePath = profileDir + Path.DirectorySeparatorChar + fa.fk.cg();
            string profileFullPath = profileName + ProfileExtension;

            try
            {
                using (StreamWriter file = new StreamWriter(writePath, false, System.Text.Encoding.Default))
                {
                    file.WriteLine(RunningProfilePath + Path.DirectorySeparatorChar + profileFullPath);
                }
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e, fa.fk.cH());
            }
        }

        /// <summary>
        /// When the server has a selected profile, a fresh copy is downloaded into the local
        /// profile directory under a fixed name and marked read-only; a non-master client then
        /// edits that copy, while the master edits its running profile. Returns true once
        /// Process.Start has been called without an exception; a failed download is reported but
        /// does not stop the launch.
        /// </summary>
        public bool OpenProfileEditor(string args = "")
        {

            string profileToEdit = RunningProfileWithPath;
            string profileOnServer = GetProfileNameOnServer();
            string relativeServerPath = FolderManager.Get().MakeRelativeServerPath(profileOnServer);
            string localProfileDirectory = FolderManager.Get().GetLocalProfileDirectory();
            string localProfilePath = localProfileDirectory + Path.DirectorySeparatorChar + fa.fk.ch() + ProfileExtension; // will open that profile if running clients and not master
            if (profileOnServer.Length > 0)
            {
                try
                {
                    // A read-only file cannot be deleted, so the attribute set by an earlier
                    // download is cleared first.
                    if (File.Exists(localProfilePath))
                    {
                        FileInfo destInfo = new FileInfo(localProfilePath);
                        destInfo.IsReadOnly = false;
                        File.Delete(localProfilePath);
                    }

                    if (!NetClientManager.sGet().downloadFileAndWait(relativeServerPath, localProfilePath))
                    {
                        throw new Exception(fa.fk.cI());
                    }

                    FileInfo info = new FileInfo(localProfilePath);
                    info.IsReadOnly = true;

                }
                catch (Exception e)
                {
                    ClientWarningManager.get().reportException(e, fa.fk.ci());
                }

                // Chosen whether or not the download above succeeded.
                if (!SessionManager.get().isMasterClient())
                {
                    profileToEdit = localProfilePath;// open the one downloaded.
                }
            }

            try
            {
                string profileEditorExePath = FolderManager.Get().GetProfileEditorDirectory() + Path.DirectorySeparatorChar + fa.fk.cJ();
                string currentLocale = SapsCommonResources.Translator.SpecificLocale;

                // Arguments are concatenated in this order: locale, profile to edit, old profile
                // directory, current profile directory, then the extra args. Each path is followed
                // by the fa.fk.u() text.
                string exeArgs = fa.fk.cj() + currentLocale;

                exeArgs += fa.fk.cK() + profileToEdit + fa.fk.u(); // quote
                exeArgs += fa.fk.ck() + FolderManager.Get().GetLocalOldProfileDirectory() + fa.fk.u(); // quote
                exeArgs += fa.fk.cL() + FolderManager.Get().GetLocalProfileDirectory() + fa.fk.u(); // quote
                if (!string.IsNullOrEmpty(args))
                {
                    exeArgs += fa.fk.E() + args; // note the popup from the project for replacing defaults with project specific data.
                }

                Process.Start(new ProcessStartInfo()
                {
                    FileName = profileEditorExePath,
                    Arguments = exeArgs
                });
                return true;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
        }

        public string GetProfileNameOnServer()
        {
            // Returns the mirrored server value, or the fa.fk.c() value before ConnectionObtained.
            if (theSelectedProfileNameParameter != null)
            {
                return theSelectedProfileNameParameter.paramValue;
            }

            return fa.fk.c();
        }

        /// <summary>
        /// Does nothing before ConnectionObtained. A bare name such as icu is joined to the local
        /// profile directory, and profilesExt is appended if missing. The running-path field keeps
        /// the joined path before the extension is added. Upload and publish happen only when the
        /// server's file name differs from the normalized one, so re-selecting the current profile
        /// sends nothing.
        /// </summary>
        public void SelectProfileOnServer(string RunningProfileWithOrWithOutPath)
        {
            if (theSelectedProfileNameParameter != null)
            {
                string profileName = RunningProfileWithOrWithOutPath;
                // add full pathname, if not full path given
                if (!RunningProfileWithOrWithOutPath.StartsWith(FolderManager.Get().GetLocalProfileDirectory(), StringComparison.InvariantCulture))
                {
                    profileName = Path.Combine(FolderManager.Get().GetLocalProfileDirectory(), RunningProfileWithOrWithOutPath);
                }
                theRunningProfileWithPath = profileName;
                // add profile extention if needed
                if (!profileName.EndsWith(FolderManager.profilesExt, StringComparison.InvariantCulture))
                {
                    profileName += FolderManager.profilesExt;
                }
                if (theSelectedProfileNameParameter.paramValue != Path.GetFileName(profileName)) // set on server
                {
                    // Caches are cleared first, and uploadFileAndWait blocks, so the parameter
                    // below changes only after the file has been sent.
                    NetClientManager.sGet().clearProfileCaches();

                    string pathOnServer = FolderManager.Get().MakeRelativeServerPath(profileName);
                    NetClientManager.sGet().uploadFileAndWait(profileName, pathOnServer);
                    theSelectedProfileNameParameter.paramValue = Path.GetFileName(profileName);
                }
            }
        }

        public TemperatureUnit GetTemperatureUnit()
        {
            // Read through NetClientManager on every call rather than cached in this class.
            return (TemperatureUnit)NetClientManager.sGet().easyGetInt(fa.fk.cl(), fa.fk.c());
        }

        public string GetTemperatureUnitName()
        {
            if (GetTemperatureUnit() == TemperatureUnit.Farenheit)
            {
                return fa.fk.cM();
            }
            return fa.fk.cm();
        }

        /// <summary>
        /// Rounds to one decimal with decimal.Round, which rounds midpoints to even. Example: 37 in
        /// Farenheit mode gives 37*9/5+32 = 98.6.
        /// </summary>
        public double ConvertTemperature(double celcius)
        {
            TemperatureUnit unit = GetTemperatureUnit();
            switch (unit)
            {
                case TemperatureUnit.Celsius:
                    {return (double)decimal.Round(new decimal(celcius), 1);}
                case TemperatureUnit.Farenheit:
                    {return (double)decimal.Round(new decimal((celcius * 9.0 / 5.0) + 32.0), 1);}
            }
            return celcius;
        }

        public ICPUnit GetICPUnit()
        {
            return (ICPUnit)NetClientManager.sGet().easyGetInt(fa.fk.cN(), fa.fk.c());
        }

        public string GetICPUnitName()
        {
            if (GetICPUnit() == ICPUnit.mmHg)
            {
                return fa.fk.cn();
            }
            return fa.fk.cO();
        }

        /// <summary>
        /// Gives whole numbers only. In cmH2O mode the value is divided by 0.735559, so 10 gives
        /// 13.595 and rounds to 14; in mmHg mode 2.5 rounds to 2 because midpoints go to the even
        /// number.
        /// </summary>
        public double ConvertICP(double baseValue)
        {

            switch (GetICPUnit())
            {
                case ICPUnit.mmHg:
                    {
                        return (double)decimal.Round(new decimal(baseValue), 0);
                    }
                case ICPUnit.cmH2O:
                    {
                        return (double)decimal.Round(new decimal(baseValue / 0.735559), 0);
                    }
            }
            return baseValue;
        }

        public CO2Unit GetCO2Unit()
        {
            return (CO2Unit)NetClientManager.sGet().easyGetInt(fa.fk.co(), fa.fk.c());
        }

        /// <summary>
        /// kPa and mmHg have their own names; percent and any unlisted value share the cp text.
        /// mmHg reuses the cn text that GetICPUnitName also returns.
        /// </summary>
        public string GetCO2UnitName()
        {
            switch (GetCO2Unit())
            {
                case CO2Unit.kPa:
                    {
                        return fa.fk.cP();
                    }
                case CO2Unit.mmHg:
                    {
                        return fa.fk.cn();
                    }
                case CO2Unit.percent:
                    {
                        return fa.fk.cp();
                    }
            }
            return fa.fk.cp();
        }

        /// <summary>
        /// Rounds to one decimal. With 38 as input, kPa mode gives 38*20/150 = 5.0667, shown as
        /// 5.1, and percent mode gives 38*21/150 = 5.32, shown as 5.3; mmHg mode only rounds.
        /// </summary>
        public double ConvertCO2(double baseValue)
        {

            switch (GetCO2Unit())
            {
                case CO2Unit.mmHg:
                    {
                        return (double)decimal.Round(new decimal(baseValue), 1);
                    }
                case CO2Unit.kPa:
                    {
                        return (double)decimal.Round(new decimal(baseValue * 20.0 / 150.0), 1);
                    }
                case CO2Unit.percent:
                    {
                        return (double)decimal.Round(new decimal(baseValue * 21.0 / 150.0), 1);
                    }
            }
            return baseValue;
        }

        public WeightUnit GetWeightUnit()
        {
            return (WeightUnit)NetClientManager.sGet().easyGetInt(fa.fk.cQ(), fa.fk.c());
        }

        public string GetWeightUnitName()
        {
            switch (GetWeightUnit())
            {
                case WeightUnit.kg:
                    {
                        return fa.fk.cq();
                    }
                case WeightUnit.lb:
                    {
                        return fa.fk.cR();
                    }
            }
            return fa.fk.cq();
        }

        /// <summary>
        /// kg mode only rounds to one decimal; lb mode multiplies by 2.20462, so 70 gives 154.3234
        /// and shows 154.3.
        /// </summary>
        public double ConvertWeight(double baseValue)
        {
            switch (GetWeightUnit())
            {
                case WeightUnit.kg:
                    {
                        return (double)decimal.Round(new decimal(baseValue), 1);
                    }
                case WeightUnit.lb:
                    {
                        return (double)decimal.Round(new decimal(baseValue * 2.20462), 1);
                    }
            }
            return baseValue;
        }
    }
}
