using System.Collections.Generic;
using System.Linq;

using ElteNoWPF;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using NetClientLib;

namespace ElteNoPublic.Startup
{
    /// <summary>
    /// The instructor's reporter role (who logs the events): chosen from the simulator's available roles
    /// ("AvailableReporterRoles", "-" until known) when a session starts, and handed to the simulator.
    /// </summary>
    public class SelectReporterRolesViewModel
    {
        private static SelectReporterRolesViewModel instance;
        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter availableRoles;

        private SelectReporterRolesViewModel()
        {
            availableRoles = parameters.Parameter("AvailableReporterRoles");
        }

        /// <param name="hub">The event hub of the clicks (kept when given).</param>
        /// <param name="forStartup">Asked for by the start-up (which shows the selection).</param>
        public static SelectReporterRolesViewModel Get(LleapEventHubHandlerService hub, bool forStartup)
        {
            if (instance == null)
                instance = new SelectReporterRolesViewModel();
            if (hub != null)
                instance.Hub = hub;
            return instance;
        }

        public LleapEventHubHandlerService Hub { get; private set; }

        /// <summary>The selection is showing.</summary>
        public bool IsRunning { get; private set; }

        /// <summary>The configuration selection that follows the roles is skipped (the roles were chosen early).</summary>
        public bool ShouldSkipConfigAfterwards { get; set; }

        /// <summary>The role chosen last, or null.</summary>
        public string SelectedRole { get; private set; }

        public List<string> Roles
        {
            get
            {
                if (!parameters.IsSetUp)
                    parameters.Setup();
                return availableRoles.Items;
            }
        }

        public bool HasReporterRoles()
        {
            return Roles.Count > 0;
        }

        /// <summary>Lets the instructor choose the role (the only one is taken without asking); false when cancelled.</summary>
        public bool Run()
        {
            var roles = Roles;
            if (roles.Count == 0)
                return false;
            if (roles.Count == 1 || System.Windows.Application.Current == null)
                return Select(roles[0]);
            IsRunning = true;
            try
            {
                var window = new ChoiceWindow("Reporter role", "Report the session's events as:");
                window.AddChoices(roles, false, SelectedRole == null ? roles.Take(1) : new[] { SelectedRole });
                return window.Ask() && window.Selected.Count == 1 && Select(window.Selected[0]);
            }
            finally
            {
                IsRunning = false;
            }
        }

        public bool Select(string role)
        {
            SelectedRole = role;
            NetClientManager.sGet().setEventReportingRole(role);
            return true;
        }
    }
}
