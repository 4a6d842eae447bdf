using System;
using System.Collections.Generic;
using System.Configuration;
using ElteNoWPF;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;

namespace ElteNo.Startup
{
    /// <summary>
    /// The EcoHub (several instructor stations on one simulator): which station is the master. The app setting
    /// "EcoHubRole" (Master or Client) decides; without it the simulator's "EcoHub_MasterClient" (a machine name)
    /// does, and a station alone is its own master.
    /// </summary>
    public class EcoHubConfiguration
    {
        private static readonly EcoHubConfiguration instance = new EcoHubConfiguration();
        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter masterClient;

        private EcoHubConfiguration()
        {
            masterClient = parameters.Parameter("EcoHub_MasterClient");
            AvailableUsers = parameters.Parameter("EcoHub_AvailableUsers");
            SelectedUsers = parameters.Parameter("EcoHub_SelectedUsers");
        }

        public static EcoHubConfiguration Get()
        {
            return instance;
        }

        internal ServerParameter AvailableUsers { get; }
        internal ServerParameter SelectedUsers { get; }

        public bool IsEcoHubMaster
        {
            get
            {
                string role = ConfigurationManager.AppSettings["EcoHubRole"];
                if (!string.IsNullOrEmpty(role))
                    return string.Equals(role, "Master", StringComparison.OrdinalIgnoreCase);
                string master = masterClient.Text;
                return master.Length == 0 || string.Equals(master, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            }
        }

        public void SetupParameters()
        {
            parameters.Setup();
        }
    }

    /// <summary>
    /// The master station chooses the EcoHub's users (the trainees taking part) when a session is ready, or once the
    /// main window is up: once a session, whether they are chosen or the choice is given up.
    /// </summary>
    public class EcoHubSelectUsersViewModel
    {
        private static EcoHubSelectUsersViewModel instance;
        private bool asked;

        private EcoHubSelectUsersViewModel()
        {
        }

        public static EcoHubSelectUsersViewModel Get(LleapEventHubHandlerService hub)
        {
            return instance ?? (instance = new EcoHubSelectUsersViewModel());
        }

        /// <summary>Asks for the users among those offered; null when the choice is given up. A dialog by default.</summary>
        public Func<List<string>, List<string>> Choose { get; set; } = AskInWindow;

        /// <summary>The choice is being asked.</summary>
        public bool IsRunning { get; private set; }

        /// <summary>The users offered and none chosen yet.</summary>
        public bool IsSelectionNeeded
        {
            get
            {
                var configuration = EcoHubConfiguration.Get();
                return configuration.IsEcoHubMaster && configuration.AvailableUsers.Items.Count > 0 && configuration.SelectedUsers.Items.Count == 0;
            }
        }

        /// <summary>Asks for the users when a choice is needed and wasn't asked in this session.</summary>
        /// <param name="anew">A new session.</param>
        public void Ask(bool anew)
        {
            asked &= !anew;
            if (asked || IsRunning || !IsSelectionNeeded)
                return;
            asked = true;
            IsRunning = true;
            try
            {
                var users = Choose(EcoHubConfiguration.Get().AvailableUsers.Items);
                if (users != null && users.Count > 0)
                    Select(users);
            }
            finally
            {
                IsRunning = false;
            }
        }

        public void MainWindowShown()
        {
            Ask(false);
        }

        public void Select(IEnumerable<string> users)
        {
            EcoHubConfiguration.Get().SelectedUsers.Text = string.Join(";", users);
        }

        private static List<string> AskInWindow(List<string> offered)
        {
            if (System.Windows.Application.Current == null)
                return null;
            var window = new ChoiceWindow("Select users", "The users taking part in the session:");
            window.AddChoices(offered, true, null);
            return window.Ask() ? window.Selected : null;
        }
    }

    /// <summary>
    /// Registers this station with the SimCapture server when the simulator asks for it: the server's address and
    /// the registration code, entered once the main window is up.
    /// </summary>
    public class SimCaptureRegistrationViewModel
    {
        private static SimCaptureRegistrationViewModel instance;
        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter required;
        private readonly ServerParameter registration;

        private SimCaptureRegistrationViewModel()
        {
            required = parameters.Parameter("SimCapture_RegistrationRequired");
            registration = parameters.Parameter("SimCapture_Registration");
        }

        public static SimCaptureRegistrationViewModel Get(LleapEventHubHandlerService hub)
        {
            return instance ?? (instance = new SimCaptureRegistrationViewModel());
        }

        public bool IsRegistrationRequired
        {
            get
            {
                if (!parameters.IsSetUp)
                    parameters.Setup();
                return required.Bool;
            }
        }

        public void MainWindowShown()
        {
            if (!IsRegistrationRequired || System.Windows.Application.Current == null)
                return;
            var window = new ChoiceWindow("SimCapture registration", "Register this station with the SimCapture server:");
            window.AddField("Server address", "");
            window.AddField("Registration code", "");
            if (window.Ask())
                Register(window.Fields[0], window.Fields[1]);
        }

        /// <summary>Hands the simulator the registration ("address|code").</summary>
        public void Register(string serverAddress, string code)
        {
            if (!parameters.IsSetUp)
                parameters.Setup();
            registration.Text = serverAddress + "|" + code;
        }
    }
}
