/*
 * Lists the monitor layout names fetched from the net client as buttons, and each button sends its
 * own name to setMonitorLayout when clicked. The PM_actualLayoutIndex parameter is mapped back to
 * a name through the same list. That name is shown in bold and passed to the title callback.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteNoWPF;
using NetClientLib;

namespace ElteNo
{
    /// <summary>
    /// A button for each of the patient monitor's layouts: a click shows that layout on the monitor. The layout
    /// shown is marked, and named in the pane's title.
    /// </summary>
    public class MonitorButtonsController : GenericUserControl
    {
        private readonly Action<string> alterTitle;
        private readonly ServerParameter actualLayoutIndex;
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        private string[] layouts = new string[0];

        public MonitorButtonsController(Action<string> alterTitle)
        {
            this.alterTitle = alterTitle;
            Name = "MonitorButtons";
            DisplayStyle = DisplayStyleEnum.Hidden;
            actualLayoutIndex = Parameter("PM_actualLayoutIndex", ShowActual);
            Controls.Add(buttons);
            MinimumSize = new Size(200, 40);
        }

        public override void SetupParameters()
        {
            // A null result becomes an empty list, which leaves no buttons and makes ActualLayout
            // null.
            layouts = NetClientManager.sGet().getMonitorLayoutNames() ?? new string[0];
            buttons.Controls.Clear();
            foreach (var layout in layouts)
            {
                var button = new Button { Text = layout, AutoSize = true };
                var name = layout;
                button.Click += (s, e) => NetClientManager.sGet().setMonitorLayout(name);
                buttons.Controls.Add(button);
            }
            // Base setup runs only after layouts holds the new names, so index lookups from then
            // on use the fetched list.
            base.SetupParameters();
        }

        /// <summary>The layout the monitor shows, or null.</summary>
        public string ActualLayout => actualLayoutIndex.IsConnected && actualLayoutIndex.Int >= 0 && actualLayoutIndex.Int < layouts.Length ? layouts[actualLayoutIndex.Int] : null;

        private void ShowActual()
        {
            var actual = ActualLayout;
            foreach (var button in buttons.Controls.OfType<Button>())
                button.Font = new Font(button.Font, button.Text == actual ? FontStyle.Bold : FontStyle.Regular);
            // With layouts {A, B} and index 1, the title reads "Patient monitor: B"; an
            // unconnected or out-of-range index gives plain "Patient monitor".
            alterTitle?.Invoke(actual == null ? "Patient monitor" : "Patient monitor: " + actual);
        }
    }
}
