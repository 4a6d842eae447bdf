// Stand-in for NetLicenses, the client of the vendor's licence server. The server can't be had: this client
// always refuses. Nothing is activated, no package is acquirable or listed, and no key is known.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace NetLicenses
{
    public enum Package
    {
        SAPS2019_FULL_INTELL_PACKAGE,
        SAPS2019_BASIC_INTELL_PACKAGE
    }

    /// <summary>A licence of a package as the server lists it.</summary>
    public class LicenseInfo
    {
        public Package packageId;
        public string key;
        public bool activated;
        public bool deleted;
        public bool validMachine;
        public int daysRemaining;
    }

    public class Licenses
    {
        private static readonly Licenses instance = new Licenses();
        private readonly List<LicenseInfo> packages = new List<LicenseInfo>();

        public static Licenses get()
        {
            return instance;
        }

        /// <summary>Reads the licence state from the server: none is reachable, so the list stays empty.</summary>
        public void load()
        {
            packages.Clear();
        }

        public bool isActivated(Package package)
        {
            return false;
        }

        public string getFormattedLicenseString()
        {
            return string.Empty;
        }

        public string getPackageNameFromFileName(string fileName)
        {
            return string.Empty;
        }

        /// <summary>This machine's id: a hash of its name.</summary>
        public Guid getMachineId()
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)));
            }
        }

        public Package[] acquirablePackages()
        {
            return new Package[0];
        }

        public bool isPackageHidden(Package package)
        {
            return true;
        }

        public string packageToString(Package package)
        {
            return package.ToString().Replace('_', ' ');
        }

        public string getLicenseKeys(Package package)
        {
            return string.Empty;
        }

        public bool needNewPackagesMerge()
        {
            return false;
        }

        public List<LicenseInfo> allPackages()
        {
            return new List<LicenseInfo>(packages);
        }
    }
}
