/*
 * Keeps a flag that turns true once the window has closed, so code holding a reference can check
 * it instead of using a closed window.
 */
using System.Windows.Controls;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Windows;

namespace InstructorApplication.Dialogs
{
	/// <summary>
	/// Interaction logic for TimerDialog.xaml
	/// </summary>
	public partial class TimerDialog:LleapBaseWindow
    {
        public bool IsClosed { get; private set; }
        public TimerDialog(LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            InitializeComponent();
        }
        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            // Set after the base handler has run, so the flag is true only once the window has
            // finished closing.
            IsClosed = true;
        }
    }
}
