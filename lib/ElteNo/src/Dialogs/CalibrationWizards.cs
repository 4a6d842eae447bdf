/*
 * Dialogs for manikin maintenance, driven by simulator parameters held in each form's own
 * ParameterSet. CalibrationWizard pages through instruction texts; the button on the last page
 * triggers the start event parameter. The status parameter's callback refreshes the page, which
 * disables navigation while the status reads Running, and the two subclasses only supply a title,
 * parameter names and steps. FlowMeterFilterChange reads whether the simulator wants a new IV
 * filter, shows a confirm dialog, and triggers the changed event once the instructor confirms.
 * Both forms set up their parameter set on first use rather than at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteNoWPF;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;

namespace ElteNo
{
    /// <summary>Where a calibration on the manikin stands (the simulator's status parameter).</summary>
    public enum CalibrationStatus
    {
        /// <summary>
        /// Order matters: Status casts the status parameter's integer straight to this enum, so 0
        /// is Idle and 3 is Failed.
        /// </summary>
        Idle,
        Running,
        Succeeded,
        Failed,
    }

    /// <summary>
    /// A calibration wizard: steps of instructions; the last starts the calibration on the manikin (a doc event)
    /// and shows its status until it succeeded or failed.
    /// </summary>
    public abstract class CalibrationWizard : LleapBaseForm
    {
        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter start;
        private readonly ServerParameter status;
        private readonly string[] steps;
        private readonly Label instruction = new Label { Dock = DockStyle.Fill, Padding = new Padding(12) };
        private readonly Label statusLabel = new Label { Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(12, 0, 12, 8) };
        private readonly Button back = new Button { Text = "< Back", AutoSize = true };
        private readonly Button next = new Button { Text = "Next >", AutoSize = true };
        private readonly Button close = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };

        protected CalibrationWizard(LleapEventHubHandlerService hub, string title, string startParameter, string statusParameter, params string[] steps) : base(hub)
        {
            this.steps = steps;
            start = parameters.EventParameter(startParameter);
            // The status callback goes through FormThread.Run so the page is redrawn on this
            // form's thread.
            status = parameters.Parameter(statusParameter, () => FormThread.Run(this, ShowStep));
            Text = title;
            Size = new Size(460, 260);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // Back stops at the first step: from step 0 it stays at 0.
            back.Click += (s, e) => { LocalClickEventHandler(s, e); Step = Math.Max(0, Step - 1); };
            next.Click += (s, e) => { LocalClickEventHandler(s, e); Next(); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { close, next, back });
            Controls.Add(instruction);
            Controls.Add(statusLabel);
            Controls.Add(buttons);
            CancelButton = close;
        }

        private int step;

        public int Step
        {
            get => step;
            // Every step change redraws the page.
            private set { step = value; ShowStep(); }
        }

        public bool IsLastStep => Step == steps.Length - 1;

        /// <summary>
        /// An unconnected status reads as Idle, so Calibrate stays enabled before any status
        /// arrives.
        /// </summary>
        public CalibrationStatus Status => status.IsConnected ? (CalibrationStatus)status.Int : CalibrationStatus.Idle;

        /// <summary>Prepares a new calibration: the parameters mirrored, back at the first step.</summary>
        public void InitCalibration()
        {
            // Setup runs only once per form; later calls only reset the step, so a wizard can be
            // reopened for another calibration.
            if (!parameters.IsSetUp)
                parameters.Setup();
            Step = 0;
        }

        /// <summary>The next step; on the last, starts the calibration.</summary>
        public void Next()
        {
            // With three steps, Next moves from 0 to 1 to 2. On step 2 it triggers the start event
            // instead of advancing, and the ShowStep that follows shows the current status.
            if (!IsLastStep)
                Step++;
            else
                start.Trigger();
            ShowStep();
        }

        private void ShowStep()
        {
            // The index is capped at the last step.
            instruction.Text = steps[Math.Min(Step, steps.Length - 1)];
            // While the status is Running, both Back and Calibrate are disabled; Close stays
            // usable.
            back.Enabled = Step > 0 && Status != CalibrationStatus.Running;
            next.Text = IsLastStep ? "Calibrate" : "Next >";
            next.Enabled = Status != CalibrationStatus.Running;
            // Status text appears only on the last page, e.g. "Status: Succeeded", taken from the
            // enum name.
            statusLabel.Text = IsLastStep ? "Status: " + Status : "";
        }
    }

    /// <summary>Calibrates the manikin's IV flow meter.</summary>
    public class FlowMeterCalibrationWizard : CalibrationWizard
    {
        /// <summary>
        /// Passes the title, the start and status parameter names, and then the three steps as the
        /// params array.
        /// </summary>
        public FlowMeterCalibrationWizard(LleapEventHubHandlerService hub) : base(hub, "Calibrate IV flow meter",
            "SAPS_IVFlowMeterCalibrationStart", "SAPS_IVFlowMeterCalibrationStatus",
            "Disconnect the IV line from the manikin's IV arm.",
            "Make sure no fluid runs through the flow meter.",
            "Press Calibrate and wait until the calibration succeeded.")
        {
        }
    }

    /// <summary>Calibrates the manikin's blood pressure cuff.</summary>
    public class BloodPressureCuffCalibrationWizard : CalibrationWizard
    {
        public BloodPressureCuffCalibrationWizard(LleapEventHubHandlerService hub) : base(hub, "Calibrate blood pressure cuff",
            "SAPS_BPCuffCalibrationStart", "SAPS_BPCuffCalibrationStatus",
            "Put the cuff on the manikin's arm and connect it.",
            "Deflate the cuff completely.",
            "Press Calibrate and wait until the calibration succeeded.")
        {
        }
    }

    /// <summary>
    /// The IV catheter filter: the simulator tells when it has to be changed; the instructor confirms the change.
    /// </summary>
    public class FlowMeterFilterChange : LleapBaseForm
    {
        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter changeNeeded;
        private readonly ServerParameter changed;

        public FlowMeterFilterChange(LleapEventHubHandlerService hub) : base(hub)
        {
            changeNeeded = parameters.Parameter("SAPS_IVFilterChangeNeeded");
            changed = parameters.EventParameter("SAPS_IVFilterChanged");
            Text = "Change IV catheter filter";
            Size = new Size(420, 200);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var instruction = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), Text = "Replace the filter of the IV catheter, then press Filter changed." };
            var done = new Button { Text = "Filter changed", AutoSize = true, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, done });
            Controls.Add(instruction);
            Controls.Add(buttons);
            AcceptButton = done;
            CancelButton = cancel;
        }

        private void EnsureSetUp()
        {
            // Lazy setup: the parameters are mirrored only when the form is first asked about or
            // used.
            if (!parameters.IsSetUp)
                parameters.Setup();
        }

        /// <summary>The simulator asks for a new filter.</summary>
        public bool IsChangeNeeded
        {
            get
            {
                EnsureSetUp();
                return changeNeeded.Bool;
            }
        }

        /// <summary>Asks the instructor to change the filter when the simulator says it is due.</summary>
        public void CheckIVFilter()
        {
            // Nothing is shown when no change is needed; otherwise the question is asked, and Yes
            // leads to the guided dialog.
            if (IsChangeNeeded && MessageBox.Show("The IV catheter filter should be changed. Change it now?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                ChangeIVFilter();
        }

        /// <summary>Guides the change; a confirmed change is reported to the simulator.</summary>
        public void ChangeIVFilter()
        {
            EnsureSetUp();
            // Only the Filter changed button carries DialogResult.OK, so Cancel or closing the
            // form reports nothing.
            if (ShowDialog() == DialogResult.OK)
                FilterChanged();
        }

        public void FilterChanged()
        {
            EnsureSetUp();
            // Triggering the event parameter tells the simulator the filter was changed;
            // FilterChanged can also be called without the dialog.
            changed.Trigger();
        }
    }
}
