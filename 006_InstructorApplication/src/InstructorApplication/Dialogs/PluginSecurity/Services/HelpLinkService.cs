/*
 * Opens plugin security help, in the shell's handler for the article URL when online and otherwise
 * as a modal QR code dialog laid over the caller's window.
 */
using InstructorApplication.Dialogs.PluginSecurity.ViewModels;
using ElteNo.PluginSecurity;
using ElteNoWPF.PluginSecurity;
using ObsaVex;
using System.Diagnostics;
using System.Windows;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public class HelpLinkService : IHelpLinkService
    {
        public void ShowHelp(Window owner)
        {
            if (NetworkConnectivity.IsConnectedToInternet(5000))
            {
                // Process.Start hands the help article URL to the shell's default handler.
                Process.Start(HelpQRCodeDialogViewModel.QrCodeText);
                return;
            }

            // The QR dialog copies the owner's position and size, so it covers the owner exactly.
            var dialog = new HelpQRCodeDialog
            {
                Owner = owner,
                WindowStartupLocation = WindowStartupLocation.Manual,
                Left = owner.Left,
                Top = owner.Top,
                Width = owner.Width,
                Height = owner.Height
            };

            dialog.ShowDialog();
            // Shows the owner again once the modal dialog has closed.
            owner.Show();
        }
    }
}
