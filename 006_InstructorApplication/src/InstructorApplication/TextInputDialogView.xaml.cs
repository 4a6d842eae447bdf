/*
 * Code-behind for the dialog window: it passes the event hub handler service to the base window
 * and loads the XAML layout.
 */
using Lleap.Ui.Base.Bases.Windows;
using System.Windows;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;

namespace InstructorApplication
{
    public partial class TextInputDialogView : LleapBaseWindow
    {
        public TextInputDialogView(LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            InitializeComponent();
        }
    }
}
