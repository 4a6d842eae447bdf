/*
 * Reads the Authenticode certificate a file is signed with and answers three questions about it:
 * who signed it, whether the signature holds, and whether the signer is a trusted publisher. Each
 * public method reads the certificate again through Read. Read returns null for unsigned, missing
 * or unreadable files, so each method then gives null or false. Signature checking combines an
 * X509Chain build with a WinVerifyTrust call made through the marshalled structs below.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;

namespace ElteNo.PluginSecurity
{
    /// <summary>Reads the Authenticode certificate a plugin file is signed with.</summary>
    public class PluginCertificateService
    {
        /// <summary>The signing certificate, or null when the file isn't signed.</summary>
        public CertificateData GetCertificateData(string filePath)
        {
            var certificate = Read(filePath);
            if (certificate == null)
                return null;
            return new CertificateData
            {
                Thumbprint = certificate.Thumbprint,
                SubjectCN = certificate.GetNameInfo(X509NameType.SimpleName, false)
            };
        }

        /// <summary>True when the file's signature verifies and the signing certificate's chain builds to a trusted root.</summary>
        public bool IsSignatureValid(string filePath)
        {
            var certificate = Read(filePath);
            if (certificate == null)
                return false;
            // The && short-circuits, so WinVerifyTrust runs only when the chain builds under the
            // default chain policy.
            using (var chain = new X509Chain())
                return chain.Build(certificate) && VerifyFileSignature(filePath);
        }

        /// <summary>True when the signing certificate is in the machine's or user's trusted publishers.</summary>
        public bool IsCertificateKnown(string filePath)
        {
            var certificate = Read(filePath);
            if (certificate == null)
                return false;
            // The machine store is searched before the user store. A store that fails to open is
            // skipped and the search goes on to the next.
            foreach (var location in new[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser })
            {
                var store = new X509Store(StoreName.TrustedPublisher, location);
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    // Matching is by thumbprint, and validOnly false means an expired or otherwise
                    // invalid certificate still counts as known.
                    if (store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0)
                        return true;
                }
                catch (CryptographicException)
                {
                    // no such store here
                }
                finally
                {
                    // The store is closed on every path, including the early return true.
                    store.Close();
                }
            }
            return false;
        }

        private static X509Certificate2 Read(string filePath)
        {
            try
            {
                // CreateFromSignedFile throws for an unsigned file, which the catch below turns
                // into null. The certificate is wrapped in an X509Certificate2 so that Thumbprint
                // and GetNameInfo are available.
                return new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The layout must match the native file-info struct field by field, since it is copied to
        /// unmanaged memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WinTrustFileInfo
        {
            public uint cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        /// <summary>
        /// The field order and sizes must match the native trust-data struct, and cbStruct must
        /// hold its marshalled size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WinTrustData
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
        }

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, ref Guid pgActionID, ref WinTrustData pWVTData);

        private static bool VerifyFileSignature(string filePath)
        {
            // hFile is left zero, so the API opens the file by its path.
            var fileInfo = new WinTrustFileInfo { cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo)), pcwszFilePath = filePath };
            var pFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WinTrustFileInfo)));
            // StructureToPtr allocates a native copy of the path string. DestroyStructure in the
            // finally block frees that copy before the block itself is released.
            Marshal.StructureToPtr(fileInfo, pFile, false);
            try
            {
                // 2 = no UI, 1 = file choice, state action 0 = ignore (no state to close)
                var data = new WinTrustData { cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustData)), dwUIChoice = 2, dwUnionChoice = 1, pFile = pFile };
                var action = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");
                // Only a zero result counts as valid; any error code gives false. The state action
                // is zero, so no state handle is left to close.
                return WinVerifyTrust(IntPtr.Zero, ref action, ref data) == 0;
            }
            finally
            {
                Marshal.DestroyStructure(pFile, typeof(WinTrustFileInfo));
                Marshal.FreeHGlobal(pFile);
            }
        }
    }

    public class CertificateData
    {
        public string Thumbprint { get; set; }
        public string SubjectCN { get; set; }
    }
}
