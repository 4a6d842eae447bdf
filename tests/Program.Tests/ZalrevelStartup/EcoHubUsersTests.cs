/*
 * Checks that asking the startup library for the session's users always lets the start go on,
 * whether the choice is given up or made, and that the question is put once per session. A choice
 * that is made is written back to the simulator. The chooser delegate on the shared view model is
 * swapped for test lambdas, and the finally block restores it and clears the server parameters for
 * the other collection tests.
 */
namespace Program.Tests.ZalrevelStartup
{
    using System.Collections.Generic;
    using System.Linq;
    using global::ElteNo.Startup;
    using Program.Tests.ObsaVex;
    using Program.Tests.SimulatorServer;
    using Xunit;
    using Zalrevel.Startup;

    /// <summary>The EcoHub master's choice of the session's users, as 006's OnSessionReady asks StartupLib for it.</summary>
    [Collection(SimulatorCollection.Name)]
    public class EcoHubUsersTests
    {
        private readonly SimulatorFixture simulator;

        public EcoHubUsersTests(SimulatorFixture simulator)
        {
            this.simulator = simulator;
        }

        [Fact]
        public void TheStartGoesOnWhetherTheUsersAreChosenOrNotAndTheChoiceIsAskedOnceASession()
        {
            // The view model is shared, so its chooser is saved here and put back in finally.
            var users = EcoHubSelectUsersViewModel.Get(null);
            var choose = users.Choose;
            var asked = new List<List<string>>();
            bool? whileAsked = null;
            using (var client = new SimulatorClient(simulator))
            {
                EcoHubConfiguration.Get().SetupParameters();
                // The names are separated by semicolons; the chooser is offered them as the list
                // "Anna", "Ben".
                ObsaVexServer.SetDoc(simulator, "EcoHub_AvailableUsers", "Anna;Ben");
                client.Poll();
                try
                {
                    users.Choose = offered =>
                    {
                        asked.Add(offered);
                        // A nested call made while the question is open returns true, unlike the
                        // outer call.
                        whileAsked = StartupLib.SelectEcoHubUsers();
                        // Returning null gives the choice up.
                        return null;
                    };
                    Assert.False(StartupLib.SelectEcoHubUsers());
                    Assert.True(whileAsked);
                    // given up: not asked again once the main window shows
                    users.MainWindowShown();
                    Assert.Single(asked);

                    // the next session asks again
                    users.Choose = offered => { asked.Add(offered); return offered.Take(1).ToList(); };
                    Assert.False(StartupLib.SelectEcoHubUsers());
                    Assert.Equal(new[] { "Anna", "Ben" }, asked.Last());
                    Assert.Equal("Anna", ObsaVexServer.GetDocString(simulator, "EcoHub_SelectedUsers"));
                    // nor is a choice made asked again before the simulator has it back
                    users.MainWindowShown();
                    // The count stays at 2, so showing the main window asked nothing more.
                    Assert.Equal(2, asked.Count);
                }
                finally
                {
                    // Restoring the chooser and emptying both parameters, then polling, leaves the
                    // shared state as the other tests expect it.
                    users.Choose = choose;
                    ObsaVexServer.SetDoc(simulator, "EcoHub_AvailableUsers", "");
                    ObsaVexServer.SetDoc(simulator, "EcoHub_SelectedUsers", "");
                    client.Poll();
                }
            }
        }
    }
}
