/*
 * Four outcomes of checking a plugin: trusted, untrusted, invalid signature, or unsigned.
 */
namespace InstructorApplication.Dialogs.PluginSecurity
{
    public enum PluginStatusEnum
    {
        SignedTrustedCertificate,
        SignedUntrustedCertificate,
        SignedInvalidSignature,
        Unsigned
    }
}
