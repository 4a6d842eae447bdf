using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using ElteNoWPF;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;

namespace ElteNo
{
    /// <summary>
    /// The manikin's statistics (SimMan 3G): requested from the manikin ("*" then "?" written to its statistics
    /// parameter, which it answers with an XML element per counter, optionally with its limit), shown as a list.
    /// Made at the start of a session, so that the counters are at hand when shown.
    /// </summary>
    public class StatisticsDialog : LleapBaseForm
    {
        public const string StatisticsParameter = "SAPS_ManikinStatistics";

        private readonly ParameterSet parameters = new ParameterSet();
        private readonly ServerParameter statistics;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public StatisticsDialog(LleapEventHubHandlerService hub) : base(hub)
        {
            statistics = parameters.Parameter(StatisticsParameter, () => FormThread.Run(this, ShowStatistics));
            Text = "Manikin statistics";
            Size = new Size(420, 420);
            StartPosition = FormStartPosition.CenterParent;
            list.Columns.Add("Counter", 220);
            list.Columns.Add("Value", 80);
            list.Columns.Add("Limit", 80);
            var refresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            refresh.Click += (s, e) => { LocalClickEventHandler(s, e); Request(); };
            Controls.Add(list);
            Controls.Add(refresh);
            FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
            parameters.Setup();
            Request();
        }

        /// <summary>The counters last received: name, value and limit (or null).</summary>
        public List<Tuple<string, string, string>> Counters { get; private set; } = new List<Tuple<string, string, string>>();

        /// <summary>Asks the manikin for its counters.</summary>
        public void Request()
        {
            statistics.Text = "*";
            statistics.Text = "?";
        }

        public new void Show()
        {
            Request();
            base.Show();
        }

        /// <summary>The counters of the manikin's statistics XML; none for a request marker or malformed XML.</summary>
        public static List<Tuple<string, string, string>> Parse(string data)
        {
            if (string.IsNullOrEmpty(data) || data == "?" || data == "*")
                return null;
            try
            {
                return XDocument.Parse(data).Root.Elements()
                    .Select(e => Tuple.Create(e.Name.LocalName, e.Value, (string)e.Attribute("limit"))).ToList();
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private void ShowStatistics()
        {
            var counters = Parse(statistics.Text);
            if (counters == null)
                return;
            Counters = counters;
            list.Items.Clear();
            foreach (var counter in counters)
                list.Items.Add(new ListViewItem(new[] { counter.Item1, counter.Item2, counter.Item3 ?? "" }));
        }
    }
}
