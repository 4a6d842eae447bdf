/*
 * Shows the help QR code dialog, binding a fresh view model and closing the window when that view
 * model raises its close request.
 */
using System.Windows;
using InstructorApplication.Dialogs.PluginSecurity.ViewModels;
using Lleap.Ui.Base.Bases.Windows;

namespace InstructorApplication.Dialogs.PluginSecurity
{
    public partial class HelpQRCodeDialog : LleapBaseWindow
    {
        public HelpQRCodeDialog()
        {
            InitializeComponent();

            DataContext = new HelpQRCodeDialogViewModel();

            (DataContext as HelpQRCodeDialogViewModel).RequestClose += () =>
            {
                this.Close();
            };
        }
    }
}
