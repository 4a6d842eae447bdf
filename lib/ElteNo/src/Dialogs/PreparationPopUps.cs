using System.Drawing;
using System.Windows.Forms;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;

namespace ElteNo
{
    /// <summary>A reminder before a session to prepare the manikin; OK goes on to the preparation, Cancel skips it.</summary>
    public abstract class PreparationPopUp : LleapBaseForm
    {
        private readonly Label message = new Label { Dock = DockStyle.Fill, Padding = new Padding(12) };
        protected readonly Button Ok = new Button { AutoSize = true, DialogResult = DialogResult.OK };

        protected PreparationPopUp(LleapEventHubHandlerService hub, string title) : base(hub)
        {
            Text = title;
            Size = new Size(460, 220);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var cancel = new Button { Text = "Not now", AutoSize = true, DialogResult = DialogResult.Cancel };
            Ok.Click += LocalClickEventHandler;
            cancel.Click += LocalClickEventHandler;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, Ok });
            Controls.Add(message);
            Controls.Add(buttons);
            AcceptButton = Ok;
            CancelButton = cancel;
        }

        /// <summary>The text shown.</summary>
        public string Message { get => message.Text; protected set => message.Text = value; }
    }

    /// <summary>The blood reservoir before a bleeding session; OK resets the blood counter.</summary>
    public class BleedingPreparationPopUp : PreparationPopUp
    {
        private static BleedingPreparationPopUp instance;

        private BleedingPreparationPopUp(LleapEventHubHandlerService hub) : base(hub, "Prepare bleeding")
        {
        }

        public static BleedingPreparationPopUp sGet(LleapEventHubHandlerService hub)
        {
            return instance ?? (instance = new BleedingPreparationPopUp(hub));
        }

        /// <param name="forSimulation">The session runs the simulation (not only a setup).</param>
        /// <param name="accumulatedBloodLoss">The blood lost since the counter was reset (ml), or -1 when unknown.</param>
        public void init(bool forSimulation, int accumulatedBloodLoss)
        {
            Message = (forSimulation ? "This session has bleeding. Fill the manikin's blood reservoir before starting."
                                     : "This setup has bleeding. Fill the manikin's blood reservoir.")
                + (accumulatedBloodLoss >= 0 ? "\n\nBlood used since the last reset: " + accumulatedBloodLoss + " ml." : "")
                + "\n\nReset the blood counter once the reservoir is full.";
            Ok.Text = "Reset blood counter";
        }
    }

    /// <summary>The fluid reservoirs before a session with fluids; OK goes on to the fill and prime wizard.</summary>
    public class FluidPreparationPopUp : PreparationPopUp
    {
        private static FluidPreparationPopUp instance;

        private FluidPreparationPopUp(LleapEventHubHandlerService hub) : base(hub, "Prepare fluids")
        {
        }

        public static FluidPreparationPopUp sGet(LleapEventHubHandlerService hub)
        {
            return instance ?? (instance = new FluidPreparationPopUp(hub));
        }

        /// <param name="forSimulation">The session runs the simulation (not only a setup).</param>
        public void init(bool forSimulation)
        {
            Message = (forSimulation ? "This session uses fluids (secretions, sweat, urine)." : "This setup uses fluids.")
                + "\n\nFill and prime the manikin's fluid reservoirs before starting.";
            Ok.Text = "Fill and prime...";
        }
    }
}
