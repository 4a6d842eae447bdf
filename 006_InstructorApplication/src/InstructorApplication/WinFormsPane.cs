using System.Windows.Forms;

namespace InstructorApplication
{
    /// <summary>
    /// The WinForms content of the main window's WindowsFormsHost: MainWindow.xaml sets it as the host's
    /// DataContext, and WinFormsPane_Initialized hosts its Control.
    /// </summary>
    public class WinFormsPane : IWinFormsPane
    {
        /// <summary>
        /// Fills the whole host, so anything added gets the host's full area.
        /// </summary>
        public Control Control { get; } = new Panel { Dock = DockStyle.Fill };
    }
}
