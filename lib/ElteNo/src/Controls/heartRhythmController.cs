/*
 * Edits the simulator's ECG response parameters from a two-column form: rhythm, heart rate,
 * extrasystole type and frequency, PEA and two artefact flags. Each parameter is registered with
 * ShowValues, which copies server values into the controls under the showing guard. Change
 * handlers write user edits back through the Set methods or straight to the parameters. The
 * 12-lead and IECG buttons touch no parameter; they publish an EventEnum value through
 * ObsaVex.Messenger. Pausing disables the whole form, and UpdateGUIFromCapabilities enables only
 * the controls whose ECG responses Capabilities reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteNoWPF;
using Zalrevel.ScenarioFileLib;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;

namespace ElteNo
{
    /// <summary>
    /// The cardiac controls: the ECG's basic rhythm, heart rate, extrasystoles and their frequency, PEA and
    /// artefacts, written to the simulator's ECG response parameters; and the buttons that open the patient
    /// monitor's 12-lead and IECG selections (published as EventEnum).
    /// </summary>
    public class heartRhythmController : GenericUserControl
    {
        public enum EventEnum
        {
            SelectECG12,
            SelectIECG,
        }

        public const int MinHeartRate = 0, MaxHeartRate = 300;

        private readonly ServerParameter rhythm, heartRate, extrasystole, extrasystoleFrequency, pea, muscular, electrical;
        private readonly ComboBox rhythmBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly NumericUpDown heartRateBox = new NumericUpDown { Minimum = MinHeartRate, Maximum = MaxHeartRate, Width = 70 };
        private readonly ComboBox extrasystoleBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly NumericUpDown frequencyBox = new NumericUpDown { Minimum = 0, Maximum = 100, Width = 70 };
        private readonly CheckBox peaBox = new CheckBox { Text = "PEA", AutoSize = true };
        private readonly CheckBox muscularBox = new CheckBox { Text = "Muscular artefacts", AutoSize = true };
        private readonly CheckBox electricalBox = new CheckBox { Text = "Electrical artefacts", AutoSize = true };
        /// <summary>
        /// Set while ShowValues fills the controls, so the change handlers don't send the values
        /// just read straight back to the server.
        /// </summary>
        private bool showing;

        /// <summary>
        /// Parameter names are the string forms of the scenario library's response enum values.
        /// </summary>
        private static string N(R response) => Enumerations.AllResponsesEnumToString(response);

        public heartRhythmController()
        {
            Name = "CardiacControls";
            DisplayStyle = DisplayStyleEnum.Hidden;
            rhythm = Parameter(N(R.ZalrevelResponseEcgBasicRhythm), ShowValues);
            heartRate = Parameter(N(R.ZalrevelResponseEcgHeartRate_bpm), ShowValues);
            extrasystole = Parameter(N(R.ZalrevelResponseEcgExtrasystole), ShowValues);
            extrasystoleFrequency = Parameter(N(R.ZalrevelResponseEcgExtrasystoleFrequency), ShowValues);
            pea = Parameter(N(R.ZalrevelResponseEcgPEA), ShowValues);
            muscular = Parameter(N(R.ZalrevelResponseEcgMuscularArtefacts), ShowValues);
            electrical = Parameter(N(R.ZalrevelResponseEcgElectricalArtefacts), ShowValues);

            // Both combo boxes hold the enum values themselves. The handlers can therefore cast
            // SelectedItem straight back to the enum, and ShowValues can select an item by casting
            // the integer.
            rhythmBox.DataSource = Enum.GetValues(typeof(Enumerations.BasicRhythmEnum));
            extrasystoleBox.DataSource = Enum.GetValues(typeof(Enumerations.ExtraSystoleEnum));
            rhythmBox.SelectedIndexChanged += (s, e) => { if (!showing && rhythmBox.SelectedItem != null) SetRhythm((Enumerations.BasicRhythmEnum)rhythmBox.SelectedItem); };
            heartRateBox.ValueChanged += (s, e) => { if (!showing) SetHeartRate((int)heartRateBox.Value); };
            // Changing the extrasystole type sends the frequency box value along, but
            // SetExtrasystole writes 0 when the type is NONE.
            extrasystoleBox.SelectedIndexChanged += (s, e) => { if (!showing && extrasystoleBox.SelectedItem != null) SetExtrasystole((Enumerations.ExtraSystoleEnum)extrasystoleBox.SelectedItem, (int)frequencyBox.Value); };
            // A frequency edit on its own writes the parameter directly, without the NONE check.
            frequencyBox.ValueChanged += (s, e) => { if (!showing) extrasystoleFrequency.Int = (int)frequencyBox.Value; };
            peaBox.CheckedChanged += (s, e) => { if (!showing) pea.Bool = peaBox.Checked; };
            muscularBox.CheckedChanged += (s, e) => { if (!showing) muscular.Bool = muscularBox.Checked; };
            electricalBox.CheckedChanged += (s, e) => { if (!showing) electrical.Bool = electricalBox.Checked; };

            var ecg12 = new Button { Text = "12-lead ECG...", AutoSize = true };
            ecg12.Click += (s, e) => Publish(EventEnum.SelectECG12);
            var iecg = new Button { Text = "IECG...", AutoSize = true };
            iecg.Click += (s, e) => Publish(EventEnum.SelectIECG);

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
            // Each Row call adds a label and then its control, filling one row of the two-column
            // table.
            void Row(string label, Control control)
            {
                table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(control);
            }
            Row("Rhythm", rhythmBox);
            Row("Heart rate /min", heartRateBox);
            Row("Extrasystoles", extrasystoleBox);
            Row("Frequency %", frequencyBox);
            table.Controls.Add(peaBox);
            // An empty label fills the second cell after PEA, so the artefact boxes and then the
            // two ECG buttons each share a row.
            table.Controls.Add(new Label());
            table.Controls.Add(muscularBox);
            table.Controls.Add(electricalBox);
            table.Controls.Add(ecg12);
            table.Controls.Add(iecg);
            Controls.Add(table);
            MinimumSize = new Size(360, 200);
        }

        /// <summary>A button asks the patient monitor for its ECG selection (PatientMonitorPane subscribes).</summary>
        private void Publish(EventEnum ev)
        {
            ObsaVex.Messenger.Publish(ev);
        }

        public void SetRhythm(Enumerations.BasicRhythmEnum value)
        {
            rhythm.Int = (int)value;
        }

        public void SetHeartRate(int beatsPerMinute)
        {
            // Clamped to 0..300: 350 bpm is sent as 300, and -5 as 0.
            heartRate.Int = Math.Max(MinHeartRate, Math.Min(MaxHeartRate, beatsPerMinute));
        }

        /// <summary>Sets the extrasystoles; with NONE their frequency goes to 0.</summary>
        public void SetExtrasystole(Enumerations.ExtraSystoleEnum value, int frequencyPercent)
        {
            extrasystole.Int = (int)value;
            // The frequency is written as given, with no clamp here; e.g. NONE with 40 writes 0,
            // and any other type with 40 writes 40.
            extrasystoleFrequency.Int = value == Enumerations.ExtraSystoleEnum.NONE ? 0 : frequencyPercent;
        }

        private void ShowValues()
        {
            showing = true;
            try
            {
                rhythmBox.SelectedItem = (Enumerations.BasicRhythmEnum)rhythm.Int;
                // Server values are clamped to each NumericUpDown's range first, because setting
                // Value outside Minimum..Maximum throws in WinForms.
                heartRateBox.Value = Math.Max(MinHeartRate, Math.Min(MaxHeartRate, heartRate.Int));
                extrasystoleBox.SelectedItem = (Enumerations.ExtraSystoleEnum)extrasystole.Int;
                frequencyBox.Value = Math.Max(0, Math.Min(100, extrasystoleFrequency.Int));
                peaBox.Checked = pea.Bool;
                muscularBox.Checked = muscular.Bool;
                electricalBox.Checked = electrical.Bool;
            }
            finally
            {
                // Reset in finally, so an exception while filling the controls doesn't leave later
                // user edits ignored.
                showing = false;
            }
        }

        public void SetPaused(bool paused)
        {
            Paused = paused;
        }

        protected override void OnPausedChanged()
        {
            // Only the table is a direct child, and a disabled container disables everything
            // inside it.
            foreach (Control control in Controls)
                control.Enabled = !Paused;
        }

        /// <summary>Only the controls of the ECG features the manikin has are enabled.</summary>
        public override void UpdateGUIFromCapabilities()
        {
            rhythmBox.Enabled = Capabilities.Has(R.ZalrevelResponseEcgBasicRhythm);
            heartRateBox.Enabled = Capabilities.Has(R.ZalrevelResponseEcgHeartRate_bpm);
            // Extrasystole type and frequency share one capability, as they are written together.
            extrasystoleBox.Enabled = frequencyBox.Enabled = Capabilities.Has(R.ZalrevelResponseEcgExtrasystole);
            peaBox.Enabled = Capabilities.Has(R.ZalrevelResponseEcgPEA);
            muscularBox.Enabled = Capabilities.Has(R.ZalrevelResponseEcgMuscularArtefacts);
            electricalBox.Enabled = Capabilities.Has(R.ZalrevelResponseEcgElectricalArtefacts);
        }
    }
}
