/*
 * Supplies the help QR code dialog with the help article URL and a close command that raises
 * RequestClose; each read of CloseCommand builds a new command.
 */
using System;
using System.Windows.Input;
using ElteNoWPF;
using Lleap.Ui.Base.Bases;

namespace InstructorApplication.Dialogs.PluginSecurity.ViewModels
{
    internal class HelpQRCodeDialogViewModel : PropertyChangedBase
    {
        public event Action RequestClose;

        public ICommand CloseCommand => new RelayCommand(_ =>
        {
            RequestClose?.Invoke();
        });

        public static string QrCodeText => ElteNoWPF.Properties.Resources.PluginSecurityHelpArticleURL;
    }
}
