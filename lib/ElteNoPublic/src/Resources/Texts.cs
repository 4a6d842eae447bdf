/*
 * Fixed English texts from static properties, used for an error title, the discovery start failure
 * and closing.
 */
namespace ElteNoPublic.Resources
{
    /// <summary>Texts the applications show.</summary>
    public static class Texts
    {
        public static string ErrorText => "Error";
        public static string BonjourFailedToStart2Text => "The Bonjour service (simulator discovery on the network) failed to start";
        public static string ApplicationClosesText => "The application closes";
    }
}
