using System;
using ElteNo.Startup;
using ElteNoPublic.Startup;
using NetClientLib;
using NetCommonLib;
using NetDataLib;
using Log = ElteNoPublic.Tools.Log;
using NetParamLibCS;
using ObsaVex;
using ObsaVex.Debriefing;

namespace Zalrevel.Startup
{
    /// <summary>
    /// The choices a session start asks of the instructor: the debriefing system the session is sent to (the one the
    /// simulator names, or one selected), the EcoHub's users, the reporter role and the configuration.
    /// </summary>
    public static partial class StartupLib
    {
        private static Debriefing debriefing;

        /// <summary>A debriefing system is selected and in use.</summary>
        public static bool DebriefingEnabled
        {
            get { return GetDebriefingSystem()?.IsEnabled ?? false; }
        }

        /// <summary>The selected debriefing system is this PC's session viewer; null while none is known.</summary>
        public static bool? IsLocalDebriefing
        {
            get { return debriefing == null ? (bool?)null : debriefing.Type == DebriefingType.Local; }
        }

        /// <summary>
        /// The debriefing system of the sessions, as the simulator names it: the one selected while the simulator names
        /// the same host, else the one it names; none once it names none.
        /// </summary>
        public static Debriefing GetDebriefingSystem()
        {
            string name = SessionManager.get().DebriefSystemName;
            if (string.IsNullOrEmpty(name))
            {
                debriefing = null;
            }
            else if (debriefing == null || !string.Equals(debriefing.Hostname, name, StringComparison.OrdinalIgnoreCase))
            {
                bool local = string.Equals(name, HostNameInfo.GetBonjourAndAliveDataName(), StringComparison.OrdinalIgnoreCase);
                debriefing = new Debriefing
                {
                    Name = name.ToUpperInvariant(),
                    Hostname = name,
                    Address = "",
                    IsEnabled = true,
                    CanConnect = true,
                    IsManual = false,
                    Type = local ? DebriefingType.Local : DebriefingType.Server,
                    Comment = ""
                };
            }
            return debriefing;
        }

        /// <summary>Selects a debriefing system; one the simulator doesn't know yet is registered with it.</summary>
        /// <param name="registered">the simulator was already told of it</param>
        public static void SelectDebriefSystem(Debriefing system, bool registered)
        {
            debriefing = system;
            if (system != null && system.IsEnabled && !registered)
            {
                string address = string.IsNullOrEmpty(system.Address) ? system.Hostname : system.Address;
                if (!NetClientManager.sGet().SetDebriefingSystem(address, system.Type == DebriefingType.Server))
                {
                    Log.Info("The simulator did not take the debriefing system {0}", address);
                }
            }
        }

        /// <summary>The debriefing system went away: the selection is dropped and taken again from the simulator.</summary>
        public static void ReselectDebriefingSystem()
        {
            debriefing = null;
            GetDebriefingSystem();
        }

        /// <summary>
        /// Lets the EcoHub master choose the ready session's users (when the simulator offers some and none are chosen),
        /// and the caller's start goes on (false), whether they were chosen or the choice was given up. True only while
        /// that choice is open already: the start that asks it goes on once it is made, and the caller's stops here.
        /// </summary>
        public static bool SelectEcoHubUsers()
        {
            var users = EcoHubSelectUsersViewModel.Get(eventHub);
            if (users.IsRunning)
            {
                return true;
            }
            users.Ask(true);
            return false;
        }

        /// <summary>A start that asks for the reporter role first, then the configuration unless that is skipped.</summary>
        public static bool Startup(SelectReporterRolesViewModel reporterRoles)
        {
            if (!reporterRoles.Run())
            {
                return false;
            }
            if (!reporterRoles.ShouldSkipConfigAfterwards)
            {
                SelectConfiguration();
            }
            return true;
        }

        /// <summary>The master takes the simulator's configuration of the manikin for the session: the client is
        /// configured (SessionManager.SetConfigReady), which shows the main window through ClientConfigReadyUpdated.</summary>
        public static void SelectConfiguration()
        {
            SessionManager.@get().SetConfigReady();
        }
    }
}
