using ObsaVex;

namespace InstructorApplication
{
    /// <summary>
    /// The instructor application's licences, through 013's LicenseManager: the licence type it finds is the one the
    /// session runs with, and the licence manager program is opened from the menu.
    /// </summary>
    internal static class LicenseLib
    {
        private static LicenseManager licenseManager = null;

        // no domain override: the licences found are the only ones that count
        public static LicenseManager LicenseManager
        {
            get { if (licenseManager == null) licenseManager = new LicenseManager(false); return licenseManager; }
        }

        public static void CheckAndSetSessionLicense()
        {
            SessionManager.get().SetSessionLicense(LicenseManager.LicenseType);
        }
    }
}
