/*
 * Shows the simulator's current airway issues as one read-only text label. The label is rewritten
 * whenever AirwayStatusManager reports an airway issue change or an airflow-blocked change, and
 * once more after parameter setup.
 */
using System.Drawing;
using System.Windows.Forms;
using ElteNoWPF;

namespace ElteNo
{
    /// <summary>The airway status of the patient-case mode: the airway issues as the simulator has them, read only.</summary>
    public class AirwayStatus : GenericUserControl
    {
        private readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };

        public AirwayStatus(Form parent) : base(parent)
        {
            Controls.Add(text);
            MinimumSize = new Size(200, 100);
            // Manager events are marshalled onto the UI thread through ParameterSet.OnUiThread
            // before the label is rewritten.
            AirwayStatusManager.Instance.AirwayIssueChange += (s, e) => ParameterSet.OnUiThread(ShowIssues);
            AirwayStatusManager.Instance.AirFlowBlockedChanged += (s, e) => ParameterSet.OnUiThread(ShowIssues);
        }

        public override void SetupParameters()
        {
            base.SetupParameters();
            // The manager is set up before ShowIssues, so the first text reads CurrentIssues after
            // that setup.
            AirwayStatusManager.Instance.SetupParameters();
            ShowIssues();
        }

        private void ShowIssues()
        {
            var issues = AirwayStatusManager.Instance.CurrentIssues;
            // Laryngospasm and tongue edema get a percent sign; the other issues print their
            // values as they stand.
            text.Text = "Pneumothorax left: " + issues.pneumoLeft + "\nPneumothorax right: " + issues.pneumoRight
                + "\nLaryngospasm: " + issues.laryngospasm + "%\nTongue edema: " + issues.tongueEdema + "%"
                + "\nPharyngeal obstruction: " + issues.pharyngeal + "\nDecreased cervical motion: " + issues.cervical
                + "\nTrismus: " + issues.trismus + "\nForeign body: " + issues.fbao + "\nAir flow blocked: " + issues.airflowBlocked;
        }

        protected override void OnPausedChanged()
        {
            text.Enabled = !Paused;
        }
    }
}
