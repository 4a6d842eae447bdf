/*
 * Exposes a Windows Forms control that a pane hosts.
 */
using System.Windows.Forms;

namespace InstructorApplication
{
    interface IWinFormsPane
    {
        Control Control { get; }
    }
}
