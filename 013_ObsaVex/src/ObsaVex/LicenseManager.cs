/*
 * Decides what this installation is licensed to do and answers licence questions from the rest of
 * the program. The constructor takes the shared Licenses object and calls
 * FetchMostFreshLicensesStatusFromServer. That method reloads the licence data, turns the
 * activated packages into a LicenseSchema in m_licenseSchema and clears the cached display string.
 * LicenseType and HasFeature read that schema. The same refresh runs before GetLicenseInformation
 * builds its text, and when the external licence program started by OpenLicenseManagerApplication
 * exits. Static helpers check scenario files and patient cases against several licence sources in
 * turn, sharing a static cached licence string and a static CryptoAdapter.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using Simbox.Client;
using CryptoAdapterNS;
using LLEAP.ScenarioCloud;
using Newtonsoft.Json;
using NetDataLib;
using NetLicenses;
using SapsCommonResources;

namespace ObsaVex
{
	/// <summary>
	/// Manages license detection and information
	/// </summary>
	public class LicenseManager
	{
		#region Public methods

		/// <summary>
		/// The displayable string of active license
		/// </summary>
		public static string FormattedLicenseString
		{
			get
			{
				// Cached lazily: an empty value, as left by ResetFormattedLicenseString, makes the
				// next read fetch the string from Licenses again.
				if (string.IsNullOrEmpty(s_sessionFormattedLicensesString))
					s_sessionFormattedLicensesString = Licenses.get().getFormattedLicenseString();
				return s_sessionFormattedLicensesString;
			}
		} // end.

		/// <summary>
		/// Forces the license string to get resolved again on next update
		/// </summary>
		public static void ResetFormattedLicenseString()
		{
			s_sessionFormattedLicensesString = string.Empty;
		}

		/// <summary>
		/// Checks whether the given scenario file may be run with the available licenses.
		/// </summary>
		public static bool HasLicenseForScenario(string file, ScenarioCloudManager simstore2020LicenseChecker)
		{
		  // Sources are tried in order and the first that accepts wins: the Simbox check, then the
		  // cloud checker if one is supplied, then the crypto adapter against the formatted
		  // licence string.
		  var checkResult = SimboxManager.CheckLicense(file);
		  if (checkResult == Result.Success)
		  {
			return true;
		  }
		  else if(checkResult == Result.SCENARIO_INVALID_VERSION_NUMBER)
			{
			// An invalid version number is accepted the same as success, so only other results
			// fall through to the later sources.
			return true;
			}

		  if (simstore2020LicenseChecker != null && simstore2020LicenseChecker.IsLicenseValid(file))
			return true;
		  else if (s_simboxScenarioLicenser.IsAllowedToExecute(file, FormattedLicenseString))
			return true;
		  else
			return false;
		}

		public static bool HasLicenseForPatient(string licenseDescription, string patientId, ScenarioCloudManager simstore2020LicenseChecker)
		{
			// Only an exactly empty description returns early; a null description is not equal to
			// string.Empty and goes on to the checks below.
			if (licenseDescription == string.Empty)
				return true;

			// Tried in order: the description against the formatted licence string, then the
			// Simbox patient case check, then the optional cloud checker.
			if (s_simboxScenarioLicenser.TryMatchLicenses(FormattedLicenseString, licenseDescription))
				return true;

			var result = SimboxManager.CheckPatientCaseLicense(patientId);
			if (result)
				return true;
		  if (simstore2020LicenseChecker != null && simstore2020LicenseChecker.IsLicenseValid(patientId))
			return true;
		  else
			return false;
		}

		public static bool IsEncrypted(string filename)
		{
			return s_simboxScenarioLicenser.IsEncrypted(filename);
		}

		/// <summary>
		/// Gets the package name from the filename
		/// </summary>
		public static string GetPackageNameFromFileName(string fileName)
		{
			return Licenses.get().getPackageNameFromFileName(fileName);
		}

		public LicenseType LicenseType
		{
			get
			{
				// No licensemanager?! THe app should not have been able to start !?!
				if (m_licenseSchema == null)
					return LicenseType.None;
				return m_licenseSchema.LicenseType;
			}
		}

		public bool HasFeature(FeatureEnum feature)
		{
			// No licensemanager?! THe app should not have been able to start !?!
			if (m_licenseSchema == null)
				return false;
			return m_licenseSchema.HasFeature(feature);
		}

		public bool IsZalrevelDomainEnabled
		{
			get { return m_enableZalrevelDomain; }
		}

		public string GetMachineId()
		{
			return m_licenseManager.getMachineId().ToString();
		}

		public string GetLicenseInformation()
		{
			// Refreshes first, so the text reflects the latest package state.
			FetchMostFreshLicensesStatusFromServer();

			Package[] packages = m_licenseManager.acquirablePackages();
			List<Package> list = new List<Package>();
			String s;
			if (packages.Length == 0)
			{
				s = Strings.NoLicenseFoundOnThisSystem;
			}
			else
			{
				s = Strings.Empty;
				foreach (Package p in packages)
				{
					// list holds the packages already written, so a package that appears twice in
					// the array is written only once.
					if (list.IndexOf(p) != -1)
						continue; // packages within a license are handled separately.
					if (m_licenseManager.isPackageHidden(p))
						continue; // Hidden by server.
					// A blank line separates entries once text exists, so two visible packages
					// give two entries of name, License text and keys, with an empty line between
					// them.
					if (s.Length > 0)
						s += "\n\n";
					s += NetLicenses.Licenses.get().packageToString( p ) + ". " + Strings.License + " " + m_licenseManager.getLicenseKeys(p);
					list.Add(p);
				}
			}

			return s;
		}

		public LicenseManager(bool enableZalrevelDomain)
		{
			// Any failure while getting or loading the licence data ends the process. The error is
			// logged, a message box is shown, the thread sleeps five seconds and the program exits
			// with code 0.
			try
			{
				m_enableZalrevelDomain = enableZalrevelDomain;

				m_licenseManager = Licenses.get();
				FetchMostFreshLicensesStatusFromServer();
			}
			catch (Exception ex)
			{
				NetDataLib.Log.Error(ex, "Unable to aquire license context!");
				MessageBox.Show(Strings.UnableToInitializeLicenseManager);
				Thread.Sleep(5000);
				Environment.Exit(0);
			}
		}

		public bool NeedNewPackagesMerge()
		{
			return m_licenseManager.needNewPackagesMerge();
		}
        
		public void OpenLicenseManagerApplication( bool waitForExit, bool mergeOnly )
		{
          // Prefers LicenseManager_v3.exe in the licence manager directory and falls back to
          // LicenseManager.exe. If neither exists, the user is told and nothing starts.
          string dir = FolderManager.Get().GetLicenseManagerDirectory();
          string licenseManagerPath = Path.Combine(dir, "LicenseManager_v3.exe");
		  if(!File.Exists(licenseManagerPath))
		  {
            licenseManagerPath = Path.Combine(dir, "LicenseManager.exe");
            if(!File.Exists(licenseManagerPath))
            {
              MessageBox.Show(Strings.FileNotFound + licenseManagerPath + Strings.CouldNotBeFoundAndIsRequired);
              return;
            }
          }
		  try
		  {
			Process licenseManager = new Process();
            licenseManager.StartInfo.FileName = licenseManagerPath;
            // The argument depends on which host executable is running; any other host sets no
            // argument.
            if(Application.ExecutablePath.EndsWith(Strings.lleap_exe, StringComparison.InvariantCultureIgnoreCase))
            {
              licenseManager.StartInfo.Arguments = Strings.dash_mss;
            }
            else if(Application.ExecutablePath.EndsWith(Strings.ScenarioCloudPanel_exe, StringComparison.InvariantCultureIgnoreCase))
            {
              licenseManager.StartInfo.Arguments = Strings.dash_scenarioCloud;
            }

			// Exited only fires when EnableRaisingEvents is true, and that event is what refreshes
			// the licence state after the program closes.
			licenseManager.EnableRaisingEvents = true;
			licenseManager.Exited += OnLicenseManagerClosed;
			// mergeOnly replaces any argument chosen above rather than adding to it.
			if(mergeOnly)
			  licenseManager.StartInfo.Arguments = Strings.dash_merge;
			licenseManager.Start();
			// With waitForExit the caller blocks until the program closes; without it, the refresh
			// happens later through Exited.
			if(waitForExit)
              licenseManager.WaitForExit();
          }
          catch(Exception ex)
          {
            // A failure to start the program is shown to the user instead of propagating.
            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
		}

		/// <summary>
		/// Ensures we got the current status of packages
		/// </summary>
		private void OnLicenseManagerClosed(object sender, EventArgs e)
		{
			FetchMostFreshLicensesStatusFromServer();
		}

		/// <summary>
		/// Get all not activated licenses
		/// </summary>
		public List<string> GetNotActivatedLicenses()
		{
			List<string> notActivatedLicenses = new List<string>();

			List<LicenseInfo> licenseInfos = m_licenseManager.allPackages();
			foreach (LicenseInfo i in licenseInfos)
			{
				// A line "name: key" is added for each entry that is neither activated nor
				// deleted, when no entry for the same package counts as activated. One package can
				// therefore appear once for each such entry.
				if (!i.activated && !i.deleted && !HasActivatedVersionOfLicense(i.packageId))
				{
					notActivatedLicenses.Add( NetLicenses.Licenses.get().packageToString(i.packageId) + ": " + i.key);
				}
			}

			return notActivatedLicenses;
		}

		private bool HasActivatedVersionOfLicense(Package package)
		{
			// Fetches the full list again on every call, so GetNotActivatedLicenses rescans it
			// once for each entry.
			List<LicenseInfo> licenseInfos = m_licenseManager.allPackages();
			foreach( LicenseInfo packageInfo in licenseInfos)
			{
				Package packageId = packageInfo.packageId;
				// All five conditions must hold on a single entry: same package, valid machine,
				// days remaining above zero, activated, and not deleted.
				if (packageId.Equals(package) &&
					packageInfo.validMachine &&
					packageInfo.daysRemaining > 0 &&
					packageInfo.activated &&
					!packageInfo.deleted)
				{
					return true;
				}
			}
			return false;
		}

		private static Guid GetaCurrentMachineId(string drive)
		{
			// Returns a Guid built from the first matching disk's volume serial text, or
			// Guid.Empty when the query finds no disk. The Guid constructor throws if that text is
			// not in a form it accepts.
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(
				string.Format("SELECT VolumeSerialNumber FROM Win32_LogicalDisk where name='{0}'", drive));
			foreach (ManagementObject queryObj in searcher.Get())
			{
				return new Guid(Convert.ToString(queryObj.Properties["VolumeSerialNumber"].Value));
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Fetches the licenses log from server and stores it in local file
		/// </summary>
		private void FetchMostFreshLicensesStatusFromServer()
		{
			bool saps2019VREnabled = false;
			bool saps2019MonitorBoxEnabled = false;
			bool sapsCTGEnabled = false;
			bool linkBoxEnabled = false;

			// Reloads before reading activation, so the flags reflect current data.
			m_licenseManager.load();

			saps2019VREnabled = m_licenseManager.isActivated(Package.SAPS2019_FULL_INTELL_PACKAGE);
			saps2019MonitorBoxEnabled = m_licenseManager.isActivated(Package.SAPS2019_BASIC_INTELL_PACKAGE);
			// CTG follows either package; the link box flag is set unconditionally.
			sapsCTGEnabled = saps2019VREnabled | saps2019MonitorBoxEnabled;
			linkBoxEnabled = true;

			// The override below needs the domain flag from the constructor and a user domain
			// named Admin. Because linkBoxEnabled is already true, it applies only to the lleap
			// executable without the basic package. In that case it turns on all four flags when
			// the serial of the disk queried as Admin matches the stored GUID.
			bool isAdmin = Environment.UserDomainName == "Admin";
			bool isLleapApplication = Application.ExecutablePath.EndsWith(Strings.lleap_exe, StringComparison.InvariantCultureIgnoreCase);
			if (m_enableZalrevelDomain && isAdmin)
			{
				if( (isLleapApplication && !saps2019MonitorBoxEnabled) || (!isLleapApplication && !linkBoxEnabled))
				{
				  if(GetaCurrentMachineId("Admin") == new Guid(Strings.AdminMachineGUID))
				  {
					saps2019VREnabled = true;
					saps2019MonitorBoxEnabled = true;
					sapsCTGEnabled = true;
					linkBoxEnabled = true;
				  }
				}
			}

			// The argument order maps the basic package to basic assessment and the full package
			// to full assessment.
			m_licenseSchema = new LicenseSchema(saps2019MonitorBoxEnabled, saps2019VREnabled, sapsCTGEnabled, linkBoxEnabled);
			// Clearing the cache makes FormattedLicenseString pick up the reloaded data on its
			// next read.
			ResetFormattedLicenseString();
		}

		#endregion

		#region Private attributes
		private LicenseSchema m_licenseSchema;
		/// <summary>
		/// Shared by all instances and the static methods; an empty value means the string is not
		/// yet resolved.
		/// </summary>
		private static String s_sessionFormattedLicensesString = string.Empty;

		private static CryptoAdapter s_simboxScenarioLicenser = new CryptoAdapter();

		private Licenses m_licenseManager;
		private bool m_enableZalrevelDomain;
		#endregion
	} // end of LicenseManager.
}
