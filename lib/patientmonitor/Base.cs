using System.Windows.Controls;
using System.Windows.Media;

namespace patientmonitor
{
    /// <summary>
    /// The patient monitor's base view: the dark surface the monitor is drawn on. The instructor
    /// application places it in its test-monitor pane (MainWindow.xaml, pm:Base) and calls nothing on it.
    /// </summary>
    public class Base : UserControl
    {
        public Base()
        {
            Background = Brushes.Black;
            Foreground = Brushes.White;
        }
    }
}
