using Zalrevel.ManikinCapabilitiesHelper;
using Zalrevel.Startup;

namespace InstructorApplication
{
    /// <summary>
    /// The rest of the main view model: what runs after a startup, and the holders of the main menu's commands that
    /// publish the events HandleEvent handles (MainMenu.cs).
    /// </summary>
    internal partial class MainViewModel
    {
        private bool controlsInitialized;

        /// <summary>
        /// Run by StartupLib at the end of each startup, once connected, before the parameters are set up:
        /// the panes join the connection (the WinForms panes get ConnectionObtained now, and
        /// SetupParameters with the other parameter initialisers), and losing and regaining the connection
        /// is handled here.
        /// </summary>
        private void AfterStartup()
        {
            if (!controlsInitialized)
            {
                controlsInitialized = true;
                paneManager.InitializeControls(_netClient, ManikinCapabilitiesModel.get().GetHwFeatureGroups());
            }

            StartupLib.SetReconnect(ConnectionLost, ConnectionRestored);
        }

        public ProgramMenuCommands ProgramMenu { get; } = new ProgramMenuCommands();
        public ManageScenarioCommands ManageScenario { get; } = new ManageScenarioCommands();
        public PatientMonitorCommands PatientMonitor { get; } = new PatientMonitorCommands();
        public SessionMenuCommands SessionMenu { get; } = new SessionMenuCommands();
        public ToolsMenuCommands ToolsMenu { get; } = new ToolsMenuCommands();
        public ConfigurationMenuCommands ConfigurationMenu { get; } = new ConfigurationMenuCommands();
    }
}
