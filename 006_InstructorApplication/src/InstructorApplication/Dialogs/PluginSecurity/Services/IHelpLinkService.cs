/*
 * Contract for showing help, with a given window as owner.
 */
using System.Windows;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public interface IHelpLinkService
    {
        void ShowHelp(Window owner);
    }
}
