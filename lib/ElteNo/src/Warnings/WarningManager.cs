using System;
using System.Drawing;
using ElteNoWPF;
using ElteNoWPF.WarningManager;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using NetDataLib;

namespace ElteNo
{
    /// <summary>
    /// Shows the warnings the simulator raises for the instructor (its warning messages, and the compressor
    /// leakage alarm) over a dimmed main window; those the instructor may disable remember "don't show again".
    /// </summary>
    public class WarningManager
    {
        public const string CompressorLeakageId = "CompressorLeakage";

        private readonly Func<bool, object> overlay;
        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter compressorLeakage;
        private readonly ServerParameter simulatorWarning;

        /// <param name="overlay">Dims the main window (true) or lightens it again (false); returns the dimming window.</param>
        public WarningManager(LleapEventHubHandlerService hub, Func<bool, object> overlay)
        {
            this.overlay = overlay;
            compressorLeakage = parameters.Parameter("compressorLeakageDetected");
            simulatorWarning = parameters.EventParameter("SAPS_InstructorWarning", () => Show(InstructorWarning.FromSimulator(simulatorWarning.Text)));
        }

        /// <summary>Dialogs are made here (replaced by the tests).</summary>
        internal Func<string, bool, ICustomMessageDialog> CreateDialog = CustomMessageDialog.Create;

        public void SetupParameters()
        {
            parameters.Setup();
        }

        public bool IsCompressorLeakageTriggered => compressorLeakage.Bool;

        /// <summary>Shows the compressor leakage alarm when the simulator has raised it.</summary>
        public bool ShowCompressorLeakageAlarmIfTriggered()
        {
            if (!IsCompressorLeakageTriggered)
                return false;
            return Show(new InstructorWarning(CompressorLeakageId, "Compressor leakage",
                "The manikin's compressor runs more than it should: check the air hoses and connections for leaks.", true));
        }

        /// <summary>Shows the warning (unless the instructor disabled it); true when shown.</summary>
        public bool Show(InstructorWarning warning)
        {
            if (warning == null)
                return false;
            var dialog = CreateDialog(warning.Id, warning.CanDisable);
            if (dialog.IsDisabled)
                return false;
            ClientWarningManager.get().addDataToLocalLog("Instructor warning: " + warning.Title + ": " + warning.Text);
            dialog.Icon = SystemIcons.Warning;
            dialog.SetupButtons(warning.Title, warning.Text, ElteNo.Properties.Resources.DisableableMessage_Ok, "", "", "");
            overlay?.Invoke(true);
            try
            {
                dialog.ShowDialog();
            }
            finally
            {
                overlay?.Invoke(false);
            }
            return true;
        }

        /// <summary>Shows every warning and message again that the instructor asked not to see.</summary>
        public void ClearAllDoNotShowAgain()
        {
            CustomMessageDialog.ClearAllChoices();
            DisableableMessage.ClearAllChoices();
        }
    }
}
