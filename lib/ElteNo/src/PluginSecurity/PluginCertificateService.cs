using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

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

        /// <summary>True when the signing certificate's chain builds to a trusted root.</summary>
        public bool IsSignatureValid(string filePath)
        {
            var certificate = Read(filePath);
            if (certificate == null)
                return false;
            using (var chain = new X509Chain())
                return chain.Build(certificate);
        }

        /// <summary>True when the signing certificate is in the machine's or user's trusted publishers.</summary>
        public bool IsCertificateKnown(string filePath)
        {
            var certificate = Read(filePath);
            if (certificate == null)
                return false;
            foreach (var location in new[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser })
            {
                var store = new X509Store(StoreName.TrustedPublisher, location);
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    if (store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0)
                        return true;
                }
                catch (CryptographicException)
                {
                    // no such store here
                }
                finally
                {
                    store.Close();
                }
            }
            return false;
        }

        private static X509Certificate2 Read(string filePath)
        {
            try
            {
                return new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class CertificateData
    {
        public string Thumbprint { get; set; }
        public string SubjectCN { get; set; }
    }
}
