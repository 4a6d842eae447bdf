using System;
using System.Windows;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;

namespace Lleap.Ui.Base.Bases
{
    /// <summary>A resource dictionary whose templates' clicks are reported to the event hub.</summary>
    public class LleapBaseResourceDictionary : ResourceDictionary
    {
        protected void LocalClickEventHandler(object sender, RoutedEventArgs e)
        {
            InteractionReporter.Click(null, GetType().Name, InteractionReporter.Wpf(sender));
        }
    }
}

namespace Lleap.Ui.Base.Bases.Windows
{
    /// <summary>A window whose clicks (wired to LocalClickEventHandler) are reported to the event hub.</summary>
    public class LleapBaseWindow : Window
    {
        private readonly LleapEventHubHandlerService hub;

        public LleapBaseWindow() : this(null)
        {
        }

        public LleapBaseWindow(LleapEventHubHandlerService lleapEventHubHandlerService)
        {
            hub = lleapEventHubHandlerService;
        }

        protected void LocalClickEventHandler(object sender, RoutedEventArgs e)
        {
            InteractionReporter.Click(hub, GetType().Name, InteractionReporter.Wpf(sender));
        }
    }
}

namespace Lleap.Ui.Base.Bases.UserControls
{
    /// <summary>A user control whose clicks (wired to LocalClickEventHandler) are reported to the event hub.</summary>
    public class LleapBaseSpecialIotUserControl : System.Windows.Controls.UserControl
    {
        protected void LocalClickEventHandler(object sender, RoutedEventArgs e)
        {
            InteractionReporter.Click(null, GetType().Name, InteractionReporter.Wpf(sender));
        }
    }
}

namespace Lleap.Ui.Base.Bases.Forms
{
    /// <summary>A WinForms form whose clicks (wired to LocalClickEventHandler) are reported to the event hub.</summary>
    public class LleapBaseForm : System.Windows.Forms.Form
    {
        private readonly LleapEventHubHandlerService hub;

        public LleapBaseForm(LleapEventHubHandlerService lleapEventHubHandlerService)
        {
            hub = lleapEventHubHandlerService;
        }

        protected void LocalClickEventHandler(object sender, EventArgs e)
        {
            InteractionReporter.Click(hub, GetType().Name, InteractionReporter.Forms(sender));
        }
    }
}

namespace Lleap.Ui.Base.Resources.Life.WPFComponents
{
    /// <summary>The help button ("?") of the dialogs; its Command opens the help.</summary>
    public class LifeHelp : System.Windows.Controls.Button
    {
        public LifeHelp()
        {
            Content = "?";
            ToolTip = "Help";
            MinWidth = 24;
        }
    }
}
