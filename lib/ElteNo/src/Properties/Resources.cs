/*
 * Fixed English texts from static properties; the last one labels the dialogs' "don't show again"
 * checkbox.
 */
namespace ElteNo.Properties
{
    /// <summary>Texts of the ElteNo dialogs.</summary>
    public static class Resources
    {
        public static string DisableableMessage_Ok => "OK";
        public static string DisableableMessage_Cancel => "Cancel";
        public static string DisableableMessage_DontShowAgain => "Don't show this message again";
    }
}
