/*
 * Builds the airway screen from two parts. AirwayManikin shows each airway issue as a grid cell,
 * and a click steps that issue. SlidersAndControls writes presets, tongue fallback and lung
 * resistances to AirwayStatusManager.Instance. The manikin keeps its state in bool and int
 * properties whose setters redraw at once; each cell reads its text through a State function and
 * changes through a Step action. The controls use an updating flag, so values pushed in from the
 * manager are shown without being written back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Zalrevel.ManikinCapabilitiesHelper;
using Zalrevel.ScenarioFileLib;
using ManikinNameEnum = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;

namespace ElteNoWPF
{
    /// <summary>The airway and breathing view: the manikin's airway ("manikin") over the presets and sliders ("sliderControls").</summary>
    public class AirwayBreathing : UserControl
    {
        /// <summary>
        /// RegisterName needs a name scope on this control; with it, the two children can be found
        /// by the names manikin and sliderControls.
        /// </summary>
        public AirwayBreathing()
        {
            var manikin = new AirwayManikin();
            var sliderControls = new SlidersAndControls();
            NameScope.SetNameScope(this, new NameScope());
            RegisterName("manikin", manikin);
            RegisterName("sliderControls", sliderControls);
            var panel = new DockPanel();
            // The controls are docked at the bottom before being added. The manikin, added last,
            // fills the remaining space because a DockPanel fills with its last child by default.
            DockPanel.SetDock(sliderControls, Dock.Bottom);
            panel.Children.Add(sliderControls);
            panel.Children.Add(manikin);
            Content = panel;
        }
    }

    /// <summary>
    /// The manikin's airway drawn as its parts, each lit while it has an issue. When interactive, a click on a part
    /// steps its issue on (pneumothorax off, simple, tension; percentages 0, 50, 100) and reports all issues.
    /// </summary>
    public class AirwayManikin : UserControl
    {
        public delegate void AirwayIssueChangeHandler(object handler, AirwayIssueEventArgs args);

        /// <summary>An issue the instructor set by clicking.</summary>
        public event AirwayIssueChangeHandler AirwayIssueChange;

        /// <summary>A sound the manikin should make (its name).</summary>
        public event Action<string> SoundEvent;

        /// <summary>
        /// These pneumothorax texts are built once. Pneumo returns one of them, and Refresh
        /// compares against Off to tell whether a lung is lit.
        /// </summary>
        private static readonly string Off = Enumerations.PneumothoraxEnumToString(Enumerations.PneumothoraxEnum.OFF);
        private static readonly string Simple = Enumerations.PneumothoraxEnumToString(Enumerations.PneumothoraxEnum.SIMPLE);
        private static readonly string Tension = Enumerations.PneumothoraxEnumToString(Enumerations.PneumothoraxEnum.TENSION);

        /// <summary>
        /// Ties one cell to its response feature (used for the capability check), its text source
        /// and the step a click applies.
        /// </summary>
        private class Part
        {
            public R Feature;
            public Border Border;
            public TextBlock Text;
            /// <summary>
            /// Gives the text that Refresh both shows and tests for an issue, so it must return one
            /// of the no-issue words when the part is clear.
            /// </summary>
            public Func<string> State;
            public Action Step;
        }

        /// <summary>
        /// Kept in the order added, which is also the grid order.
        /// </summary>
        private readonly List<Part> parts = new List<Part>();
        private readonly TextBlock status = new TextBlock { Margin = new Thickness(4), TextWrapping = TextWrapping.Wrap };

        public AirwayManikin()
        {
            // Three columns; the ten parts below fill four rows, and the last row holds only Right
            // lung.
            var grid = new UniformGrid { Columns = 3 };
            // Tongue and larynx step through 0%, 50% and 100% with StepLevel; the on/off parts
            // simply toggle their property.
            AddPart(grid, "Tongue", R.ZalrevelResponseAirwayTongueEdema_Percent, () => Level(TongueVisible, TongueHalfVisible),
                () => StepLevel(v => TongueVisible = v, v => TongueHalfVisible = v, TongueVisible, TongueHalfVisible));
            AddPart(grid, "Pharynx", R.ZalrevelResponseAirwayPharyngealObstruction, () => OnOff(PharynxVisible), () => PharynxVisible = !PharynxVisible);
            AddPart(grid, "Larynx", R.ZalrevelResponseAirwayLaryngospasm_Percent, () => Level(LarynxVisible, LarynxHalfVisible), () =>
            {
                StepLevel(v => LarynxVisible = v, v => LarynxHalfVisible = v, LarynxVisible, LarynxHalfVisible);
                // Stridor is asked for only when the step reaches full laryngospasm, not at 50% or
                // on the way back to 0%.
                if (LarynxVisible)
                    SoundEvent?.Invoke("Stridor");
            });
            AddPart(grid, "Neck", R.ZalrevelResponseAirwayDecreasedCervicalMotion, () => OnOff(CervicalVisible), () => CervicalVisible = !CervicalVisible);
            AddPart(grid, "Jaw", R.ZalrevelResponseAirwayTrismus, () => OnOff(TrismusVisible), () => TrismusVisible = !TrismusVisible);
            AddPart(grid, "Foreign body", R.ZalrevelResponseAirwayFBAO, () => OnOff(FBAOVisible), () => FBAOVisible = !FBAOVisible);
            // StomaVisible means closed, so the text and the step run the other way: closed, half
            // open, open, then closed again.
            AddPart(grid, "Stoma", R.ZalrevelResponseAirwayTracheostomaOpening_Percent, () => StomaVisible ? "closed" : StomaHalfVisible ? "half open" : "open",
                () => { if (StomaVisible) { StomaVisible = false; StomaHalfVisible = true; } else if (StomaHalfVisible) StomaHalfVisible = false; else StomaVisible = true; });
            AddPart(grid, "Air flow", R.ZalrevelResponseAirwayAirFlowBlocked, () => AirFlowBlocked ? "blocked" : "free", () => AirFlowBlocked = !AirFlowBlocked);
            // The lungs step Off, Simple, Tension with StepPneumo; each lung needs both its
            // tension and its compressed property.
            AddPart(grid, "Left lung", R.ZalrevelResponseAirwayPneumothoraxLeft, () => Pneumo(PneumoLeftVisible, LeftLungCompressed),
                () => StepPneumo(v => PneumoLeftVisible = v, v => LeftLungCompressed = v, PneumoLeftVisible, LeftLungCompressed));
            AddPart(grid, "Right lung", R.ZalrevelResponseAirwayPneumothoraxRight, () => Pneumo(PneumoRightVisible, RightLungCompressed),
                () => StepPneumo(v => PneumoRightVisible = v, v => RightLungCompressed = v, PneumoRightVisible, RightLungCompressed));
            var panel = new DockPanel();
            DockPanel.SetDock(status, Dock.Bottom);
            panel.Children.Add(status);
            panel.Children.Add(grid);
            Content = panel;
            // Draws the first texts, with every part clear, before any property is set.
            Refresh();
        }

        private void AddPart(UniformGrid grid, string name, R feature, Func<string> state, Action step)
        {
            var part = new Part { Feature = feature, State = state, Step = step, Text = new TextBlock { TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap } };
            part.Border = new Border { Child = part.Text, Margin = new Thickness(2), Padding = new Thickness(4), BorderThickness = new Thickness(1), BorderBrush = Brushes.Gray, Tag = name };
            // A click steps the part, redraws, then reports. Issues is read after the step, so the
            // event carries the new value.
            part.Border.MouseLeftButtonUp += (s, e) =>
            {
                // Clicks do nothing until IsInteractive is set, and nothing on parts the manikin
                // cannot simulate.
                if (!IsInteractive || !part.Border.IsEnabled)
                    return;
                part.Step();
                Refresh();
                AirwayIssueChange?.Invoke(this, Issues);
            };
            parts.Add(part);
            grid.Children.Add(part.Border);
        }

        private static string OnOff(bool on) => on ? "on" : "off";
        /// <summary>
        /// Full wins over half: if both are true, the part shows 100%.
        /// </summary>
        private static string Level(bool full, bool half) => full ? "100%" : half ? "50%" : "0%";
        /// <summary>
        /// Tension wins over compressed; compressed alone reads as Simple.
        /// </summary>
        private static string Pneumo(bool tension, bool compressed) => tension ? Tension : compressed ? Simple : Off;

        /// <summary>
        /// Takes the old values as arguments, so setting full first does not change what setHalf
        /// uses. Trace: 0% becomes 50% (half only), 50% becomes 100% (full only), 100% becomes 0%
        /// (both false).
        /// </summary>
        private static void StepLevel(Action<bool> setFull, Action<bool> setHalf, bool full, bool half)
        {
            setFull(half);
            setHalf(!full && !half);
        }

        /// <summary>
        /// Trace: Off (false, false) becomes Simple (false, true); Simple becomes Tension (true,
        /// true); Tension, with or without compressed, becomes Off.
        /// </summary>
        private static void StepPneumo(Action<bool> setTension, Action<bool> setCompressed, bool tension, bool compressed)
        {
            setTension(compressed && !tension);
            setCompressed(!tension);
        }

        /// <summary>The issues as drawn.</summary>
        public AirwayIssueEventArgs Issues => new AirwayIssueEventArgs
        {
            pneumoLeft = Pneumo(PneumoLeftVisible, LeftLungCompressed),
            pneumoRight = Pneumo(PneumoRightVisible, RightLungCompressed),
            laryngospasm = LarynxVisible ? 100 : LarynxHalfVisible ? 50 : 0,
            tongueEdema = TongueVisible ? 100 : TongueHalfVisible ? 50 : 0,
            stoma = StomaVisible ? 0 : StomaHalfVisible ? 50 : 100,
            pharyngeal = PharynxVisible,
            cervical = CervicalVisible,
            trismus = TrismusVisible,
            fbao = FBAOVisible,
            airflowBlocked = AirFlowBlocked,
        };

        /// <summary>Redraws the parts and the status line from the properties.</summary>
        public void Refresh()
        {
            // Each background is grey when the part is disabled, coral when its state is an issue,
            // and white otherwise.
            foreach (var part in parts)
            {
                string state = part.State();
                // Any text other than the clear words counts as an issue, so 50%, half open,
                // closed, on, blocked, Simple and Tension all light the part.
                bool issue = state != "off" && state != "0%" && state != Off && state != "free" && state != "open";
                part.Text.Text = part.Border.Tag + "\n" + state;
                part.Border.Background = !part.Border.IsEnabled ? Brushes.Gainsboro : issue ? Brushes.LightCoral : Brushes.White;
            }
            var notes = new List<string>();
            if (HasRightStemIntubation) notes.Add("right stem intubation");
            if (HasStomachDistention) notes.Add("stomach distention");
            if (AssistedVentilations) notes.Add("assisted ventilation");
            // The resistances and the breath step are always listed; the three flags are listed
            // only when set.
            notes.Add("resistance L " + ResistanceLeftPercent + "% R " + ResistanceRightPercent + "%");
            notes.Add("breath " + CurrentStep);
            status.Text = string.Join(", ", notes);
        }

        /// <summary>
        /// Every bool setter goes through here, so each property write redraws everything. A step
        /// that sets two properties redraws twice, and the click handler then redraws once more.
        /// </summary>
        private bool Set(ref bool field, bool value)
        {
            field = value;
            Refresh();
            return value;
        }

        /// <summary>
        /// Plain backing fields; only the property setters redraw.
        /// </summary>
        private bool pneumoLeft, pneumoRight, leftCompressed, rightCompressed, larynx, larynxHalf, pharynx, tongue, tongueHalf, stomaClosed, stomaHalf,
            cervical, trismus, fbao, airFlowBlocked, rightStem, assisted, stomach;
        private int resistanceLeft, resistanceRight, currentStep;

        /// <summary>
        /// Not routed through Set, so changing it does not redraw.
        /// </summary>
        public bool IsInteractive { get; set; }
        public bool PneumoLeftVisible { get => pneumoLeft; set => Set(ref pneumoLeft, value); }
        public bool PneumoRightVisible { get => pneumoRight; set => Set(ref pneumoRight, value); }
        public bool LeftLungCompressed { get => leftCompressed; set => Set(ref leftCompressed, value); }
        public bool RightLungCompressed { get => rightCompressed; set => Set(ref rightCompressed, value); }
        public bool LarynxVisible { get => larynx; set => Set(ref larynx, value); }
        public bool LarynxHalfVisible { get => larynxHalf; set => Set(ref larynxHalf, value); }
        public bool PharynxVisible { get => pharynx; set => Set(ref pharynx, value); }
        public bool TongueVisible { get => tongue; set => Set(ref tongue, value); }
        public bool TongueHalfVisible { get => tongueHalf; set => Set(ref tongueHalf, value); }
        /// <summary>
        /// True means closed, the reverse of the other visible flags.
        /// </summary>
        public bool StomaVisible { get => stomaClosed; set => Set(ref stomaClosed, value); }
        public bool StomaHalfVisible { get => stomaHalf; set => Set(ref stomaHalf, value); }
        public bool CervicalVisible { get => cervical; set => Set(ref cervical, value); }
        public bool TrismusVisible { get => trismus; set => Set(ref trismus, value); }
        public bool FBAOVisible { get => fbao; set => Set(ref fbao, value); }
        public bool AirFlowBlocked { get => airFlowBlocked; set => Set(ref airFlowBlocked, value); }
        public bool HasRightStemIntubation { get => rightStem; set => Set(ref rightStem, value); }
        public bool AssistedVentilations { get => assisted; set => Set(ref assisted, value); }
        public bool HasStomachDistention { get => stomach; set => Set(ref stomach, value); }
        /// <summary>
        /// These setters redraw directly without Set; the numbers appear only in the status line.
        /// </summary>
        public int ResistanceLeftPercent { get => resistanceLeft; set { resistanceLeft = value; Refresh(); } }
        public int ResistanceRightPercent { get => resistanceRight; set { resistanceRight = value; Refresh(); } }
        public int CurrentStep { get => currentStep; set { currentStep = value; Refresh(); } }

        /// <summary>Only the parts the manikin can simulate take clicks.</summary>
        public void UpdateGUIFromCapabilities(ManikinNameEnum manikinType)
        {
            // Sets the shared Capabilities.ManikinType before the model is read.
            Capabilities.ManikinType = manikinType;
            var capabilities = ManikinCapabilitiesModel.get();
            // A part the manikin lacks is disabled, greyed by Refresh and ignored by clicks.
            foreach (var part in parts)
                part.Border.IsEnabled = capabilities.HasFeature(part.Feature, manikinType);
            Refresh();
        }

        public void UpdateGUIDueToFeatureChange(ManikinNameEnum manikinType)
        {
            UpdateGUIFromCapabilities(manikinType);
        }
    }

    /// <summary>The airway presets, the tongue fallback and the lung resistance sliders, written to the AirwayStatusManager.</summary>
    public class SlidersAndControls : UserControl
    {
        /// <summary>
        /// One radio button per preset except None, so None has no button.
        /// </summary>
        private readonly Dictionary<AirwayStatusManager.AirwayPresetEnum, RadioButton> presets = new Dictionary<AirwayStatusManager.AirwayPresetEnum, RadioButton>();
        private readonly CheckBox tongueFallback = new CheckBox { Content = "Tongue fallback", Margin = new Thickness(4) };
        /// <summary>
        /// Left and right resistance in percent; moves snap to steps of 10.
        /// </summary>
        private readonly Slider resistanceLeft = new Slider { Minimum = 0, Maximum = 100, Width = 120, IsSnapToTickEnabled = true, TickFrequency = 10 };
        private readonly Slider resistanceRight = new Slider { Minimum = 0, Maximum = 100, Width = 120, IsSnapToTickEnabled = true, TickFrequency = 10 };
        /// <summary>
        /// True while the controls are being set from code, so their change handlers do not write
        /// back to the manager.
        /// </summary>
        private bool updating;

        public SlidersAndControls()
        {
            var presetPanel = new WrapPanel();
            foreach (AirwayStatusManager.AirwayPresetEnum preset in Enum.GetValues(typeof(AirwayStatusManager.AirwayPresetEnum)))
            {
                if (preset == AirwayStatusManager.AirwayPresetEnum.None)
                    continue;
                var button = new RadioButton { Content = preset.ToString(), GroupName = "AirwayPreset", Margin = new Thickness(4) };
                // Each button's lambda applies its own copy of the preset.
                var value = preset;
                // Checking a button applies the whole preset through ApplyPreset.
                button.Checked += (s, e) => { if (!updating) AirwayStatusManager.Instance.ApplyPreset(value); };
                presets[preset] = button;
                presetPanel.Children.Add(button);
            }
            tongueFallback.Checked += (s, e) => { if (!updating) AirwayStatusManager.Instance.TongueFallbackParam = true; };
            tongueFallback.Unchecked += (s, e) => { if (!updating) AirwayStatusManager.Instance.TongueFallbackParam = false; };
            // The slider value is cut to an int before it is written; with snapping, the user's
            // moves land on 0, 10, and so on up to 100.
            resistanceLeft.ValueChanged += (s, e) => { if (!updating) AirwayStatusManager.Instance.ResistanceLeftParam = (int)e.NewValue; };
            resistanceRight.ValueChanged += (s, e) => { if (!updating) AirwayStatusManager.Instance.ResistanceRightParam = (int)e.NewValue; };
            // Values from the manager move both sliders quietly, so ValueChanged does not send
            // them back.
            AirwayStatusManager.Instance.ResistanceComplianceChange += (s, e) => Quietly(() =>
            {
                resistanceLeft.Value = e.resistanceLeft;
                resistanceRight.Value = e.resistanceRight;
            });

            var sliders = new StackPanel { Orientation = Orientation.Horizontal };
            sliders.Children.Add(new TextBlock { Text = "Resistance L", Margin = new Thickness(4) });
            sliders.Children.Add(resistanceLeft);
            sliders.Children.Add(new TextBlock { Text = "R", Margin = new Thickness(4) });
            sliders.Children.Add(resistanceRight);
            var panel = new StackPanel();
            panel.Children.Add(presetPanel);
            panel.Children.Add(tongueFallback);
            panel.Children.Add(sliders);
            Content = panel;
        }

        private void Quietly(Action action)
        {
            // Restores the earlier value instead of clearing it, so nested calls keep the flag:
            // selectAirwayPreset runs clearPresetSelection inside its own Quietly.
            bool wasUpdating = updating;
            updating = true;
            try { action(); }
            finally { updating = wasUpdating; }
        }

        public void selectAirwayPreset(AirwayStatusManager.AirwayPresetEnum preset)
        {
            Quietly(() =>
            {
                // Clears every button first, so a preset without a button, such as None, leaves
                // nothing checked.
                clearPresetSelection();
                if (presets.TryGetValue(preset, out RadioButton button))
                    button.IsChecked = true;
            });
        }

        public void clearPresetSelection()
        {
            Quietly(() =>
            {
                foreach (var button in presets.Values)
                    button.IsChecked = false;
            });
        }

        public CheckBox getTongueFallbackCheckbox()
        {
            return tongueFallback;
        }

        /// <summary>
        /// Only the tongue fallback and the sliders follow the capabilities; the preset buttons
        /// stay enabled.
        /// </summary>
        public void UpdateGUIFromCapabilities(ManikinNameEnum manikinType)
        {
            var capabilities = ManikinCapabilitiesModel.get();
            tongueFallback.IsEnabled = capabilities.HasFeature(R.ZalrevelResponseAirwayTongueFallback, manikinType);
            resistanceLeft.IsEnabled = capabilities.HasFeature(R.ZalrevelResponseAirwayLungResistanceLeft_Percent, manikinType);
            resistanceRight.IsEnabled = capabilities.HasFeature(R.ZalrevelResponseAirwayLungResistanceRight_Percent, manikinType);
        }

        public void UpdateGUIDueToFeatureChange(ManikinNameEnum manikinType)
        {
            UpdateGUIFromCapabilities(manikinType);
        }
    }
}
