/*
 * Drives ClientWarningManager with an alert list and a popup both initialized. A reported error is
 * listed as High priority and pops up until cleared. After Low alone is saved as the popup
 * priority and the manager is re-initialized, a new error still reaches the list but no longer
 * pops up.
 */
namespace Program.Tests.ElteNo
{
    using System;
    using System.IO;
    using global::ElteNo;
    using NetCommonLib;
    using NetDataLib;
    using Xunit;

    /// <summary>The client's warnings reach the alerts browser; only the chosen priorities pop up.</summary>
    [Collection(Program.Tests.SimulatorServer.SimulatorCollection.Name)]
    public class ClientWarningTests
    {
        [Fact]
        public void WarningsGoToTheBrowserAndPopUpByTheChosenPriorities()
        {
            // The priority file goes to a unique temp path, so saving does not touch the
            // application's own settings.
            ConfigureClientWarning.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using (var list = new ClientWarningListForm(null, null))
            using (var popup = new DisplayClientWarning(null, null))
            {
                list.Init();
                popup.Init();

                ClientWarningManager.get().reportError("Link box lost");
                Assert.Contains(list.Items, w => w.Text == "Link box lost" && w.Priority == ExceptionData.prio_enum.High);
                Assert.True(popup.HasUnclearedWarnings());

                popup.ClearAllWarnings();
                Assert.False(popup.HasUnclearedWarnings());

                ConfigureClientWarning.Save(new[] { ExceptionData.prio_enum.Low });
                // The in-memory priorities are emptied before re-initializing, so the popup set
                // comes from what was just saved.
                ConfigureClientWarning.PopupPriorities.Clear();
                ConfigureClientWarning.InitializeClientWarningManager();
                ClientWarningManager.get().reportError("Compressor failed");
                Assert.Contains(list.Items, w => w.Text == "Compressor failed");
                Assert.False(popup.HasUnclearedWarnings());

                // High is saved again at the end, the priority that popped up at the start of the
                // test.
                ConfigureClientWarning.Save(new[] { ExceptionData.prio_enum.High });
            }
        }
    }
}
