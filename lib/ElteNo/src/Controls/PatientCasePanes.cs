using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteNoWPF;
using NetClientLib;
using NetParamLibCS;
using NetRpcLib;
using Zalrevel.ScenarioFileLib;

namespace ElteNo
{
    /// <summary>
    /// Registers any event the simulator knows: a search box over the known events (those of the scenario first);
    /// Enter or a double click registers the selected one. A space in the empty box goes to the handler given
    /// (the application toggles the pause with it).
    /// </summary>
    public class ManikinEventRegistration : GenericUserControl
    {
        private readonly TextBox search = new TextBox { Dock = DockStyle.Top, Tag = "ConsumesSpace" };
        private readonly ListBox events = new ListBox { Dock = DockStyle.Fill };
        private List<EventInfo> known = new List<EventInfo>();
        private EventHandler spacePressed;

        public ManikinEventRegistration(Form parent) : base(parent)
        {
            search.TextChanged += (s, e) => ShowEvents();
            search.KeyDown += (s, e) =>
            {
                // Space goes to the handler only while the box is empty, so a space inside a
                // search text is still typed. Suppressing the key keeps the space out of the box,
                // so the box stays empty.
                if (e.KeyCode == Keys.Space && search.TextLength == 0)
                {
                    e.SuppressKeyPress = true;
                    spacePressed?.Invoke(this, EventArgs.Empty);
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter is suppressed so the single-line box doesn't handle it as well.
                    e.SuppressKeyPress = true;
                    RegisterSelected();
                }
            };
            events.DoubleClick += (s, e) => RegisterSelected();
            // The Fill list is added before the Top box because WinForms docks the last added
            // control first. That way the box takes the top edge and the list the rest; swapping
            // the two lets the list cover the box.
            Controls.Add(events);
            Controls.Add(search);
            MinimumSize = new Size(200, 120);
        }

        public void AddSpacePressedInEmptySearchBoxEventHandler(EventHandler handler)
        {
            spacePressed += handler;
        }

        /// <summary>Empties the search and lists the known events again.</summary>
        public void ResetControl()
        {
            search.Text = "";
            ShowEvents();
        }

        public override void SetupParameters()
        {
            base.SetupParameters();
            // A null answer from the simulator becomes an empty list. Descending on
            // foundInScenario puts the scenario's events (true) above the rest, each group ordered
            // by id.
            known = (NetClientManager.sGet().getAllKnownEventInfos() ?? new EventInfo[0])
                .OrderByDescending(e => e.foundInScenario).ThenBy(e => e.eventId).ToList();
            ResetControl();
        }

        /// <summary>The known events whose id holds the search text.</summary>
        public List<string> Matching => known.Where(e => e.eventId.IndexOf(search.Text, StringComparison.OrdinalIgnoreCase) >= 0).Select(e => e.eventId).ToList();

        private void ShowEvents()
        {
            // A new list is bound on every change of the search text. An empty search text matches
            // every id, so the whole known list is shown.
            events.DataSource = Matching;
        }

        public void RegisterSelected()
        {
            // Nothing is registered while paused or when no row is selected.
            if (!(events.SelectedItem is string id) || Paused)
                return;
            NetClientManager.sGet().eventOccurred(new EventValue { eventId = id, values = new string[0] });
            // Clearing the search lists every known event again through TextChanged.
            search.Text = "";
        }
    }

    /// <summary>The patient model's control variables (the simulator lists them), each set to a value typed in.</summary>
    public class ModelControlContainer : GenericUserControl
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };
        private readonly List<ServerParameter> variables = new List<ServerParameter>();
        private bool showing;

        public ModelControlContainer(Form parent) : base(parent)
        {
            Controls.Add(table);
            MinimumSize = new Size(260, 120);
        }

        public override void SetupParameters()
        {
            base.SetupParameters();
            // Rows and parameters are rebuilt from scratch, so a repeated setup doesn't stack
            // duplicate rows.
            table.Controls.Clear();
            variables.Clear();
            foreach (var variable in NetClientManager.sGet().getModelControlVariables() ?? new ModelControlVariable[0])
            {
                var parameter = new ServerParameter(variable.name, ParameterType.Variable);
                // A variable that fails to connect gets no row and is left out of Variables.
                if (!parameter.Connect())
                    continue;
                variables.Add(parameter);
                var value = new NumericUpDown { Minimum = -100000, Maximum = 100000, DecimalPlaces = 1, Value = (decimal)parameter.Double, Width = 90 };
                // The showing flag keeps values that came from the parameter from being written
                // back. Edits made while paused are not sent.
                value.ValueChanged += (s, e) => { if (!Paused && !showing) parameter.Double = (double)value.Value; };
                // The change is marshalled to the control's thread before the box is touched.
                parameter.Changed += (s, e) => FormThread.Run(this, () =>
                {
                    showing = true;
                    // The value is clamped to the box's range because NumericUpDown rejects values
                    // outside Minimum..Maximum; for example, 250000 shows as 100000.
                    try { value.Value = Math.Max(value.Minimum, Math.Min(value.Maximum, (decimal)parameter.Double)); }
                    finally { showing = false; }
                });
                // Three cells per row (name, value box, unit) fill the table's three columns. A
                // variable without a unit gets an empty cell so the next row stays aligned.
                table.Controls.Add(new Label { Text = variable.name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(value);
                table.Controls.Add(new Label { Text = variable.hasUnit ? variable.postFix : "", AutoSize = true, Anchor = AnchorStyles.Left });
            }
        }

        public IReadOnlyList<ServerParameter> Variables => variables;
    }

    /// <summary>The eyes set by hand: pupil sizes, eyelids, blinking, light reaction, pupils linked.</summary>
    public class ManualModeEyeControl : GenericUserControl
    {
        private readonly ServerParameter pupilLeft, pupilRight, eyelids, blinking, lightSensitivity, linkedPupils;
        private readonly NumericUpDown left = new NumericUpDown { Minimum = 1, Maximum = 9, Width = 60 };
        private readonly NumericUpDown right = new NumericUpDown { Minimum = 1, Maximum = 9, Width = 60 };
        private readonly ComboBox eyelidBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        private readonly ComboBox blinkBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        private readonly ComboBox lightBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        private readonly CheckBox linkedBox = new CheckBox { Text = "Linked pupils", AutoSize = true };
        private bool showing;

        public ManualModeEyeControl(Form parent) : base(parent)
        {
            pupilLeft = Parameter("docOverridePupilSizeLeft", ShowValues);
            pupilRight = Parameter("docOverridePupilSizeRight", ShowValues);
            eyelids = Parameter(Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponseEyesEyelidStatus), ShowValues);
            blinking = Parameter("blinkingFrequenzy", ShowValues, ParameterType.Variable);
            lightSensitivity = Parameter(Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponseEyesLightSensitivity), ShowValues);
            linkedPupils = Parameter("SAPS_linkedPupils", ShowValues);
            // The eyelid and light boxes hold enum names (strings), while the blink box holds the
            // enum values themselves. This matches the string and int casts in the handlers below
            // and in ShowValues.
            eyelidBox.DataSource = Enum.GetNames(typeof(Enumerations.EyelidStatusEnum));
            blinkBox.DataSource = Enum.GetValues(typeof(Enumerations.EyeBlinkRateEnum));
            lightBox.DataSource = Enum.GetNames(typeof(Enumerations.EyeLightSensitivityEnum));
            // With linked pupils, editing one side sends the same size for both; for example, left
            // set to 5 sends (5, 5) when linked and (5, right) when not.
            left.ValueChanged += (s, e) => { if (!showing) SetPupils((int)left.Value, linkedBox.Checked ? (int)left.Value : (int)right.Value); };
            right.ValueChanged += (s, e) => { if (!showing) SetPupils(linkedBox.Checked ? (int)right.Value : (int)left.Value, (int)right.Value); };
            eyelidBox.SelectedIndexChanged += (s, e) => { if (!showing) eyelids.Text = (string)eyelidBox.SelectedItem; };
            // The selected item is the boxed enum value, unboxed here to its underlying int.
            blinkBox.SelectedIndexChanged += (s, e) => { if (!showing) blinking.Int = (int)blinkBox.SelectedItem; };
            lightBox.SelectedIndexChanged += (s, e) => { if (!showing) lightSensitivity.Text = (string)lightBox.SelectedItem; };
            linkedBox.CheckedChanged += (s, e) => { if (!showing) linkedPupils.Bool = linkedBox.Checked; };
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6) };
            void Row(string label, Control control)
            {
                table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(control);
            }
            Row("Pupil left (mm)", left);
            Row("Pupil right (mm)", right);
            Row("Eyelids", eyelidBox);
            Row("Blinking", blinkBox);
            Row("Light reaction", lightBox);
            // The check box has no label, so it takes the first cell of a row of its own.
            table.Controls.Add(linkedBox);
            Controls.Add(table);
            MinimumSize = new Size(300, 180);
        }

        /// <summary>Sets both pupil sizes (mm).</summary>
        public void SetPupils(int leftMm, int rightMm)
        {
            pupilLeft.Int = leftMm;
            pupilRight.Int = rightMm;
        }

        private void ShowValues()
        {
            // The showing flag is set while the boxes are filled, so their change events don't
            // write the values back to the simulator.
            showing = true;
            try
            {
                // Values are clamped to 1..9 mm because NumericUpDown rejects values outside its
                // range; for example, a server value of 0 shows as 1.
                left.Value = Math.Max(left.Minimum, Math.Min(left.Maximum, pupilLeft.Int));
                right.Value = Math.Max(right.Minimum, Math.Min(right.Maximum, pupilRight.Int));
                // An empty text leaves the previous selection in place.
                if (eyelids.Text.Length > 0) eyelidBox.SelectedItem = eyelids.Text;
                // The int is cast to the enum so it equals one of the boxed values the list holds.
                blinkBox.SelectedItem = (Enumerations.EyeBlinkRateEnum)blinking.Int;
                if (lightSensitivity.Text.Length > 0) lightBox.SelectedItem = lightSensitivity.Text;
                linkedBox.Checked = linkedPupils.Bool;
            }
            finally
            {
                showing = false;
            }
        }

        protected override void OnPausedChanged()
        {
            // Every child control is disabled while paused, so nothing can be set then.
            foreach (Control control in Controls)
                control.Enabled = !Paused;
        }
    }

    /// <summary>The eyes of the patient-case mode, as the patient model drives them: shown, not set.</summary>
    public class AutoModeEyeControl : GenericUserControl
    {
        private readonly ServerParameter pupilLeft, pupilRight, eyelids;
        private readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };

        public AutoModeEyeControl(Form parent) : base(parent)
        {
            pupilLeft = Parameter("currentPupilSizeLeftDoc", ShowValues);
            pupilRight = Parameter("currentPupilSizeRightDoc", ShowValues);
            eyelids = Parameter(Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponseEyesEyelidStatus), ShowValues);
            Controls.Add(text);
            MinimumSize = new Size(200, 80);
        }

        private void ShowValues()
        {
            text.Text = "Pupil left: " + pupilLeft.Int + " mm\nPupil right: " + pupilRight.Int + " mm\nEyelids: " + eyelids.Text;
        }

        protected override void OnPausedChanged()
        {
            text.Enabled = !Paused;
        }
    }

    /// <summary>The circulation and fluids of the patient-case mode, as the patient model drives them: shown, not set.</summary>
    public class CirculationAndFluidsStatus : GenericUserControl
    {
        private readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };

        public CirculationAndFluidsStatus(Form parent) : base(parent)
        {
            Controls.Add(text);
            MinimumSize = new Size(220, 120);
            // The manager can report from other threads, so the refresh runs through FormThread.
            // Each instance adds its own handler to the shared manager.
            Circulation_FluidsManager.Instance.PropertyChanged += (s, e) => FormThread.Run(this, ShowValues);
        }

        public override void SetupParameters()
        {
            base.SetupParameters();
            // The manager's parameters are set up before the first read of its values.
            Circulation_FluidsManager.Instance.SetupParameters();
            ShowValues();
        }

        private void ShowValues()
        {
            var m = Circulation_FluidsManager.Instance;
            text.Text = "Central pulse: " + m.PulseCentral + "\nFemoral pulse: " + m.PulseFemoral
                + "\nBleeding: " + (m.UpperPortBleedingEnable || m.LowerPortBleedingEnable ? "on" : "off") + " (" + m.AccumulatedBloodLoss + " ml lost)"
                + "\nSweat: " + m.SecretionSweatAmount + "%\nUrine: " + m.UrineFlowType;
        }
    }

    /// <summary>
    /// The common learner actions of the patient case (its action list, a file the simulator names): in the
    /// ABC, the 1-2-3 or the instructor's own grouping; a click registers the action (a drug with its route).
    /// </summary>
    public class CommonActionsList : GenericUserControl
    {
        /// <summary>
        /// These are element names directly under the file's root. Each holds Category elements
        /// (name) with Event children (tag, optional route).
        /// </summary>
        public const string ABCView = "ABCAction", One23View = "One23Action", CustomView = "UserAction";

        private readonly ServerParameter actionsFile;
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill };
        private XDocument actions;

        public CommonActionsList(Form parent) : base(parent)
        {
            // When the simulator names another file, that file is read again.
            actionsFile = Parameter("SAPS_CommonActionsFile", () => Load(actionsFile.Text));
            tree.NodeMouseDoubleClick += (s, e) => Register(e.Node.Tag as XElement);
            Controls.Add(tree);
            MinimumSize = new Size(200, 150);
        }

        /// <summary>The grouping shown (ABCAction, One23Action or UserAction).</summary>
        public string View { get; private set; } = ABCView;

        public void activateABCView() => Show(ABCView);
        public void activate123View() => Show(One23View);
        public void activateCustomView() => Show(CustomView);

        /// <summary>Reads the action list file.</summary>
        public void Load(string path)
        {
            // An empty name or a missing file leaves no actions, and every grouping then shows
            // empty.
            actions = !string.IsNullOrEmpty(path) && File.Exists(path) ? XDocument.Load(path) : null;
            // The current grouping is kept across a reload.
            Show(View);
        }

        /// <summary>The categories of the grouping with their actions.</summary>
        public List<KeyValuePair<string, List<XElement>>> Categories(string view)
        {
            var root = actions?.Root?.Element(view);
            return root == null ? new List<KeyValuePair<string, List<XElement>>>()
                : root.Elements("Category").Select(c => new KeyValuePair<string, List<XElement>>((string)c.Attribute("name"), c.Elements("Event").ToList())).ToList();
        }

        private void Show(string view)
        {
            View = view;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (var category in Categories(view))
            {
                // Category nodes carry no Tag, so double-clicking one passes null and registers
                // nothing.
                var node = tree.Nodes.Add(category.Key);
                foreach (var action in category.Value)
                    node.Nodes.Add(new TreeNode((string)action.Attribute("tag")) { Tag = action });
            }
            tree.ExpandAll();
            tree.EndUpdate();
        }

        /// <summary>Registers the action: a drug event given by its route, else an event.</summary>
        public void Register(XElement action)
        {
            if (action == null || Paused)
                return;
            string tag = (string)action.Attribute("tag");
            string route = (string)action.Attribute("route") ?? "";
            // A non-empty route makes this a drug administration, sent with empty dose and
            // concentration. Without a route, the tag is sent as an ordinary event.
            if (route.Length > 0)
                NetClientManager.sGet().drugEventOccurred(new UnifiedDrugAdministration { drugEvent = tag, route = route, doseAndUnitAsRegistered = "", concAndUnitAsRegistered = "" });
            else
                NetClientManager.sGet().eventOccurred(new EventValue { eventId = tag, values = new string[0] });
        }
    }
}
