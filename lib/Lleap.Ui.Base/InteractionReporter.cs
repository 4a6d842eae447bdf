/*
 * Turns a click into a user interaction event. Wpf or Forms picks a label for the clicked element,
 * and Click sends it as a button click, with the page's class name. It goes through the given hub,
 * or the application's shared handler when none is given. The returned task is discarded, so a
 * click never waits on the hub.
 */
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Zalrevel.Events.Models;
using Zalrevel.Events.Models.Common;
using Zalrevel.Events.Models.Enums;

namespace Lleap.Ui.Base.Bases
{
    /// <summary>Reports a click on a page (window, form, control) to the event hub.</summary>
    internal static class InteractionReporter
    {
        /// <param name="page">The page clicked on: its class name.</param>
        /// <param name="element">What was clicked: its name, else its text, else its class name.</param>
        public static void Click(LleapEventHubHandlerService hub, string page, string element)
        {
            (hub ?? LleapEventHubHandlerService.Instance()).SendUserInteractionEventAsync(new UserInteraction
            {
                PageContext = page,
                TransitionData = new UserInteractionTransitionData { InteractionType = InteractionType.ButtonClick, Value = element }
            });
        }

        public static string Wpf(object sender)
        {
            switch (sender)
            {
                // The order of cases sets precedence: a name wins over text. An unnamed Button
                // whose Content is "OK" reports "OK"; with an image as Content it reports
                // "Button". A null sender gives null.
                case System.Windows.FrameworkElement e when !string.IsNullOrEmpty(e.Name):
                    return e.Name;
                case System.Windows.Controls.HeaderedItemsControl h when h.Header is string header:
                    return header;
                case System.Windows.Controls.ContentControl c when c.Content is string content:
                    return content;
                default:
                    return sender?.GetType().Name;
            }
        }

        public static string Forms(object sender)
        {
            switch (sender)
            {
                // The name comes first, then Text; a control with neither reports its class name.
                case System.Windows.Forms.Control c when !string.IsNullOrEmpty(c.Name):
                    return c.Name;
                case System.Windows.Forms.Control c when !string.IsNullOrEmpty(c.Text):
                    return c.Text;
                default:
                    return sender?.GetType().Name;
            }
        }
    }
}
