/*
 * Lists the simulator's running trends and lets the user pause, resume, restart or stop the
 * selected one. Each button acts on the trend id stored in the single selected row, then rebuilds
 * the list. A two-second timer also rebuilds it while the control is visible. The timer starts in
 * SetupParameters and stops in PrepareToClose. Every rebuild keeps the previous selection by
 * matching trend ids.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetClientLib;
using NetRpcLib;

namespace ElteNo
{
    /// <summary>The trends pane: the simulator's running trends, each with pause, resume, restart and stop.</summary>
    public class TrendsControl : GenericUserControl
    {
        /// <summary>
        /// HideSelection false keeps the selected row highlighted while focus is on a button.
        /// </summary>
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly Timer refresh = new Timer { Interval = 2000 };

        public TrendsControl(Form parent) : base(parent)
        {
            list.Columns.Add("Trend", 200);
            list.Columns.Add("Played", 80);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // A click does nothing unless exactly one row is selected. It passes that row's Tag,
            // the trend id, to the action and then reloads so the row shows the new state.
            void Button(string text, Action<int> action)
            {
                var button = new Button { Text = text, AutoSize = true };
                button.Click += (s, e) =>
                {
                    if (list.SelectedItems.Count == 1)
                    {
                        action((int)list.SelectedItems[0].Tag);
                        Reload();
                    }
                };
                buttons.Controls.Add(button);
            }
            Button("Pause", id => Client.pauseTrend(id));
            Button("Resume", id => Client.resumeTrend(id));
            Button("Restart", id => Client.restartTrend(id));
            Button("Stop", id => Client.stopTrend(id));
            Controls.Add(list);
            Controls.Add(buttons);
            MinimumSize = new Size(240, 120);
            // The timer keeps ticking while hidden, but the tick reloads only a visible control.
            refresh.Tick += (s, e) => { if (Visible) Reload(); };
        }

        /// <summary>
        /// Falls back to the manager's shared client when no client was given to this control.
        /// </summary>
        private INetClient Client => NetClient ?? NetClientManager.sGet();

        public override void SetupParameters()
        {
            base.SetupParameters();
            Reload();
            refresh.Start();
        }

        public override void PrepareToClose()
        {
            refresh.Stop();
        }

        /// <summary>Lists the running trends and how far each has played.</summary>
        public void Reload()
        {
            // A null answer counts as no trends, so the list is simply cleared.
            var trends = Client.getRunningTrends() ?? new NamedId[0];
            // The selection is remembered as a boxed id. Equals compares ids by value, so the same
            // trend is selected again after the rebuild.
            var selected = list.SelectedItems.Count == 1 ? list.SelectedItems[0].Tag : null;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var trend in trends)
            {
                int length = Client.getTrendLength(trend.id);
                int played = Client.getTrendPlayedLength(trend.id);
                // Example: length 120 and played 30 gives "25%"; integer division makes 1 of 3
                // show "33%". A length of 0 or less shows the raw played value, e.g. "30 s".
                var item = new ListViewItem(new[] { trend.displayName, length > 0 ? (100 * played / length) + "%" : played + " s" }) { Tag = trend.id };
                list.Items.Add(item);
                item.Selected = Equals(selected, item.Tag);
            }
            list.EndUpdate();
        }

        protected override void OnPausedChanged()
        {
            list.Enabled = !Paused;
        }
    }
}
