/*
 * Logs chosen simulator parameters to a file while the window is open. The Start button parses the
 * text box into name and type pairs, connects a ServerParameter for each, and writes each current
 * value through the shared ParameterLogger; later changes arrive through OnChanged. Stop is called
 * by the Stop button, by Start itself and when the window closes: it unsubscribes and drops every
 * parameter, stops the logger and swaps which button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteNoWPF;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;
using NetDataLib;
using NetParamLibCS;

namespace ElteNo
{
    /// <summary>
    /// Logs chosen simulator parameters to a file (NetDataLib's ParameterLogger) while the window is open: one
    /// parameter a line, a model variable written "name:Variable".
    /// </summary>
    public class ParameterLoggerGUI : LleapBaseForm
    {
        private readonly TextBox names = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        private readonly TextBox file = new TextBox { Dock = DockStyle.Fill };
        private readonly Button start = new Button { Text = "Start", AutoSize = true };
        private readonly Button stop = new Button { Text = "Stop", AutoSize = true, Enabled = false };
        /// <summary>
        /// The parameters that connected and were subscribed to by Start; Stop empties it.
        /// </summary>
        private readonly List<ServerParameter> logged = new List<ServerParameter>();

        public ParameterLoggerGUI(LleapEventHubHandlerService hub) : base(hub)
        {
            Text = "Parameter logger";
            Size = new Size(420, 360);
            // The default log file is in the user's temporary folder, and the user may edit the
            // path before starting.
            file.Text = Path.Combine(Path.GetTempPath(), "ParameterLog.txt");
            start.Click += (s, e) => { LocalClickEventHandler(s, e); Start(ParseNames(names.Text), file.Text); };
            stop.Click += (s, e) => { LocalClickEventHandler(s, e); Stop(); };
            var top = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            top.Controls.Add(new Label { Text = "Log file", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(file);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { start, stop });
            Controls.Add(names);
            Controls.Add(new Label { Text = "Parameters (one a line; name:Variable for a model variable)", Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(top);
            Controls.Add(buttons);
            // Closing the window ends logging just as the Stop button does.
            FormClosed += (s, e) => Stop();
        }

        /// <summary>The parameters of the lines: a name, or "name:Variable" for a model variable.</summary>
        public static List<KeyValuePair<string, ParameterType>> ParseNames(string lines)
        {
            // Lines are split on CR and LF, trimmed, and empty ones dropped. A trailing
            // ":Variable", in any case, is cut off and makes the type Variable; otherwise the type
            // is Doc. For example, "HR\r\n  pO2:variable \n" gives (HR, Doc) and (pO2, Variable):
            // "pO2:variable" is 12 characters, less 9, which leaves "pO2".
            return lines.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).Where(l => l.Length > 0)
                .Select(l => l.EndsWith(":Variable", StringComparison.OrdinalIgnoreCase)
                    ? new KeyValuePair<string, ParameterType>(l.Substring(0, l.Length - ":Variable".Length), ParameterType.Variable)
                    : new KeyValuePair<string, ParameterType>(l, ParameterType.Doc))
                .ToList();
        }

        /// <summary>Logs the parameters' current values and then each change; returns how many the simulator has.</summary>
        public int Start(List<KeyValuePair<string, ParameterType>> parameters, string filePath)
        {
            // Stopping first means a second Start doesn't subscribe the handler twice or leave
            // earlier parameters subscribed.
            Stop();
            ParameterLogger.Get().Start(filePath);
            foreach (var entry in parameters)
            {
                var parameter = new ServerParameter(entry.Key, entry.Value);
                // A parameter that fails to connect is skipped: it is neither logged nor counted.
                if (!parameter.Connect())
                    continue;
                parameter.Changed += OnChanged;
                logged.Add(parameter);
                // Logs the value as it stands at start; later values come through OnChanged.
                ParameterLogger.Get().Log(parameter.Name, parameter.Text);
            }
            start.Enabled = false;
            stop.Enabled = true;
            // Can be fewer than the parameters asked for, because those that didn't connect are
            // left out.
            return logged.Count;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            var parameter = (ServerParameter)sender;
            ParameterLogger.Get().Log(parameter.Name, parameter.Text);
        }

        public void Stop()
        {
            foreach (var parameter in logged)
                parameter.Changed -= OnChanged;
            // With the list emptied, a repeated Stop only stops the logger again.
            logged.Clear();
            ParameterLogger.Get().Stop();
            start.Enabled = true;
            stop.Enabled = false;
        }
    }
}
