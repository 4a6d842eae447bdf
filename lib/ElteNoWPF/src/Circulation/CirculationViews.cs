/*
 * Builds the circulation and fluids panes in code around the shared Circulation_FluidsManager.
 * CirculationView's Check, Slide and Choose helpers each create a control, register a refresher
 * that copies the manager's value into it, and record the response features that gate whether it
 * is enabled. Whenever the manager raises PropertyChanged, Refresh re-runs every refresher on the
 * UI thread, with the refreshing flag muting the controls' change handlers. The sections send a
 * full snapshot of their controls to a callback on each instructor change. Subclasses turn that
 * callback into events for the hosting pane, or, in BleedingView, the fontanelle section and
 * ConvulsionsControl, write to the manager directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ElteNoWPF.CirculationAndFluidsStandardMode.Bleeding;
using Zalrevel.ScenarioFileLib;
using ManikinNameEnum = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum;
using PulseEnum = Zalrevel.ScenarioFileLib.Enumerations.PulseEnum;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;
using UrineFlowEnum = Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum;

namespace ElteNoWPF
{
    /// <summary>
    /// Base of the circulation and fluids views: sections of controls that show the values of the
    /// Circulation_FluidsManager and report what the instructor changes (the pane writes it to the manager).
    /// </summary>
    public abstract class CirculationView : UserControl
    {
        /// <summary>
        /// Every view reads and writes the same singleton, so a change made in one pane reaches the
        /// others through the manager's PropertyChanged.
        /// </summary>
        protected static Circulation_FluidsManager Manager => Circulation_FluidsManager.Instance;

        /// <summary>
        /// One entry per control built by Check, Slide or Choose, run in the order the controls
        /// were created; each one copies one manager value into its control.
        /// </summary>
        private readonly List<Action> refreshers = new List<Action>();
        /// <summary>
        /// Pairs each gated control with its response features; UpdateGUIFromCapabilities enables a
        /// control if the manikin has at least one of them.
        /// </summary>
        private readonly List<KeyValuePair<UIElement, R[]>> featureControls = new List<KeyValuePair<UIElement, R[]>>();
        /// <summary>
        /// True only while Refresh writes manager values into the controls, so their change
        /// handlers do not report those values back as instructor edits.
        /// </summary>
        private bool refreshing;

        protected CirculationView()
        {
            // Any property name refreshes all of this view's controls, not just the one that
            // changed. OnUiThread marshals the call when the change arrives off the UI thread.
            Manager.PropertyChanged += (s, e) => Base_VM.OnUiThread(Refresh);
        }

        /// <summary>Shows the manager's values (without reporting them as changes).</summary>
        public void Refresh()
        {
            // Set before any refresher runs, because assigning IsChecked, Value or SelectedItem
            // raises the same events a user edit does.
            refreshing = true;
            // The finally clears the flag even if a refresher throws; a flag left set would
            // silently drop every later instructor change.
            try
            {
                foreach (var refresh in refreshers)
                    refresh();
            }
            finally
            {
                refreshing = false;
            }
        }

        /// <summary>Enables the controls of the features the manikin has.</summary>
        public virtual void UpdateGUIFromCapabilities(ManikinNameEnum manikinType)
        {
            // The manikin type must be stored before the parameterless overload checks each
            // control's features.
            Capabilities.ManikinType = manikinType;
            UpdateGUIFromCapabilities();
        }

        public void UpdateGUIFromCapabilities()
        {
            // A control whose feature array is empty gets false from Array.Exists and stays
            // disabled.
            foreach (var entry in featureControls)
                entry.Key.IsEnabled = Array.Exists(entry.Value, Capabilities.Has);
            // Refreshes afterwards so controls that were just enabled show the manager's current
            // values.
            Refresh();
        }

        /// <summary>
        /// Goes through the virtual overload, so ConvulsionsControl's override also applies on a
        /// feature change.
        /// </summary>
        public void UpdateGUIDueToFeatureChange(ManikinNameEnum manikinType)
        {
            UpdateGUIFromCapabilities(manikinType);
        }

        public void UpdateGUIDueToFeatureChange()
        {
            UpdateGUIFromCapabilities();
        }

        public void SetPaused(bool paused)
        {
            // Disables the whole view and dims it to 30 percent opacity; un-pausing restores full
            // opacity but leaves the per-control enabling done by capabilities as it was.
            IsEnabled = !paused;
            Opacity = paused ? 0.3 : 1;
        }

        /// <summary>
        /// Only records the pair; the control's IsEnabled is set later, when
        /// UpdateGUIFromCapabilities runs.
        /// </summary>
        private T Feature<T>(T control, params R[] features) where T : UIElement
        {
            featureControls.Add(new KeyValuePair<UIElement, R[]>(control, features));
            return control;
        }

        private CheckBox Check(string text, Func<bool> read, Action changed, params R[] features)
        {
            var box = Feature(new CheckBox { Content = text, Margin = new Thickness(3) }, features);
            // Checked and Unchecked both call the same callback, which reads the box's state
            // itself instead of being told the new value.
            box.Checked += (s, e) => { if (!refreshing) changed(); };
            box.Unchecked += (s, e) => { if (!refreshing) changed(); };
            refreshers.Add(() => box.IsChecked = read());
            return box;
        }

        private Slider Slide(Func<int> read, Action changed, params R[] features)
        {
            // A user drag snaps to 0, 10 … 100. RangeBase coerces values outside 0–100 into that
            // range, so a manager value of 120 shows as 100.
            var slider = Feature(new Slider { Minimum = 0, Maximum = 100, Width = 100, TickFrequency = 10, IsSnapToTickEnabled = true, Margin = new Thickness(3) }, features);
            // Also fires when a refresher changes the value, which is why the refreshing check is
            // needed here too.
            slider.ValueChanged += (s, e) => { if (!refreshing) changed(); };
            refreshers.Add(() => slider.Value = read());
            return slider;
        }

        private ComboBox Choose<T>(Func<T> read, Action changed, params R[] features)
        {
            // Lists every value of T, so T must be an enum type, or Enum.GetValues throws.
            var box = Feature(new ComboBox { ItemsSource = Enum.GetValues(typeof(T)), MinWidth = 90, Margin = new Thickness(3) }, features);
            box.SelectionChanged += (s, e) => { if (!refreshing) changed(); };
            refreshers.Add(() => box.SelectedItem = read());
            return box;
        }

        /// <summary>
        /// Falls back to the given value when nothing is selected or the item is not a T.
        /// </summary>
        private static T Selected<T>(ComboBox box, T otherwise) => box.SelectedItem is T value ? value : otherwise;

        protected static GroupBox Group(string header, params UIElement[] children)
        {
            var panel = new WrapPanel();
            foreach (var child in children)
                panel.Children.Add(child);
            // The WrapPanel lets a section's controls flow onto further rows when the pane is
            // narrow.
            return new GroupBox { Header = header, Content = panel, Margin = new Thickness(2) };
        }

        protected static UIElement Labeled(string label, UIElement control)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(new TextBlock { Text = label, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(3) });
            panel.Children.Add(control);
            return panel;
        }

        /// <summary>A pulse choice for each site; a change is reported with all sites.</summary>
        protected GroupBox PulsesSection(Action<PulseEventArgs> changed)
        {
            var sites = new List<UIElement>();
            var boxes = new Dictionary<string, ComboBox>();
            // The change callback captures the boxes dictionary, which is complete after the
            // twelve Site calls below and before any user edit can fire it.
            void Site(string name, R feature, Func<PulseEnum> read)
            {
                // Whichever site changes, the callback receives all twelve pulses, read from the
                // boxes at the moment of the change.
                var box = Choose(read, () => changed(ReadPulses(boxes)), feature);
                boxes[name] = box;
                sites.Add(Labeled(name, box));
            }
            Site("Central", R.ZalrevelResponsePulsesCentral, () => Manager.PulseCentral);
            Site("Femoral", R.ZalrevelResponsePulsesFemoral, () => Manager.PulseFemoral);
            Site("Neck", R.ZalrevelResponsePulsesNeck, () => Manager.PulseNeck);
            Site("Right arm", R.ZalrevelResponsePulsesRightArm, () => Manager.PulseRightArm);
            Site("Left arm", R.ZalrevelResponsePulsesLeftArm, () => Manager.PulseLeftArm);
            Site("Right hand", R.ZalrevelResponsePulsesRightHand, () => Manager.PulseRightHand);
            Site("Left hand", R.ZalrevelResponsePulsesLeftHand, () => Manager.PulseLeftHand);
            Site("Right leg", R.ZalrevelResponsePulsesRightLeg, () => Manager.PulseRightLeg);
            Site("Left leg", R.ZalrevelResponsePulsesLeftLeg, () => Manager.PulseLeftLeg);
            Site("Right foot", R.ZalrevelResponsePulsesRightFoot, () => Manager.PulseRightFoot);
            Site("Left foot", R.ZalrevelResponsePulsesLeftFoot, () => Manager.PulseLeftFoot);
            Site("Umbilical", R.ZalrevelResponsePulsesUmbilical, () => Manager.PulseUmbilical);
            return Group("Pulses", sites.ToArray());
        }

        /// <summary>
        /// The keys must match the names passed to Site exactly, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private static PulseEventArgs ReadPulses(Dictionary<string, ComboBox> boxes)
        {
            // One snapshot of the manager's pulses supplies the fallback for any box with no
            // selection. For example, an empty Neck box reports the manager's current PulseNeck.
            var current = Manager.Pulses;
            return new PulseEventArgs
            {
                PulseCentral = Selected(boxes["Central"], current.PulseCentral),
                PulseFemoral = Selected(boxes["Femoral"], current.PulseFemoral),
                PulseNeck = Selected(boxes["Neck"], current.PulseNeck),
                PulseRightArm = Selected(boxes["Right arm"], current.PulseRightArm),
                PulseLeftArm = Selected(boxes["Left arm"], current.PulseLeftArm),
                PulseRightHand = Selected(boxes["Right hand"], current.PulseRightHand),
                PulseLeftHand = Selected(boxes["Left hand"], current.PulseLeftHand),
                PulseRightLeg = Selected(boxes["Right leg"], current.PulseRightLeg),
                PulseLeftLeg = Selected(boxes["Left leg"], current.PulseLeftLeg),
                PulseRightFoot = Selected(boxes["Right foot"], current.PulseRightFoot),
                PulseLeftFoot = Selected(boxes["Left foot"], current.PulseLeftFoot),
                PulseUmbilical = Selected(boxes["Umbilical"], current.PulseUmbilical),
            };
        }

        /// <summary>Each port: bleeding on, its rate, venous; a change is reported with both ports.</summary>
        protected GroupBox BleedingSection(Action<BleedingEventArgs> changed)
        {
            // Declared as null first so the Changed local function can capture them. It reads all
            // six, and no control event reaches it before all six are assigned below.
            CheckBox upper = null, lower = null, upperVenous = null, lowerVenous = null;
            Slider upperRate = null, lowerRate = null;
            void Changed() => changed(new BleedingEventArgs
            {
                UpperPortEnabled = upper.IsChecked == true, LowerPortEnabled = lower.IsChecked == true,
                UpperPortValue = (int)upperRate.Value, LowerPortValue = (int)lowerRate.Value,
                UpperPortIsVenous = upperVenous.IsChecked == true, LowerPortIsVenous = lowerVenous.IsChecked == true,
            });
            upper = Check("Upper port", () => Manager.UpperPortBleedingEnable, Changed, R.ZalrevelResponseBleedingUpperPortEnabled);
            upperRate = Slide(() => Manager.UpperPortBleedingValue, Changed, R.ZalrevelResponseBleedingUpperPortRate_Percent);
            upperVenous = Check("Venous", () => Manager.UpperPortIsVenous, Changed, R.ZalrevelResponseBleedingUpperPortIsVenous);
            lower = Check("Lower port", () => Manager.LowerPortBleedingEnable, Changed, R.ZalrevelResponseBleedingLowerPortEnabled);
            lowerRate = Slide(() => Manager.LowerPortBleedingValue, Changed, R.ZalrevelResponseBleedingLowerPortRate_Percent);
            lowerVenous = Check("Venous", () => Manager.LowerPortIsVenous, Changed, R.ZalrevelResponseBleedingLowerPortIsVenous);
            // Both ports' controls sit in one wrapping group, upper port first.
            return Group("Bleeding", upper, upperRate, upperVenous, lower, lowerRate, lowerVenous);
        }

        /// <summary>The secretions, sweat and urine flow; a change is reported with all of them.</summary>
        protected GroupBox SecretionsSection(Action<SecretionsEventArgs> changed)
        {
            CheckBox eyes = null, ears = null, nose = null, mouth = null, froth = null;
            Slider sweat = null;
            ComboBox urine = null;
            // Each secretion change reports the whole set: five flags, the sweat amount and the
            // urine flow.
            void Changed() => changed(new SecretionsEventArgs
            {
                SecretionEyesEnabled = eyes.IsChecked == true, SecretionEarsEnabled = ears.IsChecked == true,
                SecretionNoseEnabled = nose.IsChecked == true, SecretionMouthEnabled = mouth.IsChecked == true,
                SecretionFrothEnabled = froth.IsChecked == true, SweatAmount = (int)sweat.Value,
                UrineFlowType = Selected(urine, Manager.UrineFlowType),
            });
            eyes = Check("Eyes", () => Manager.SecretionEyes, Changed, R.ZalrevelResponseSecretionsEyes);
            ears = Check("Ears", () => Manager.SecretionEars, Changed, R.ZalrevelResponseSecretionsEars);
            nose = Check("Nose", () => Manager.SecretionNose, Changed, R.ZalrevelResponseSecretionsNose);
            mouth = Check("Mouth", () => Manager.SecretionMouth, Changed, R.ZalrevelResponseSecretionsMouth);
            froth = Check("Froth", () => Manager.SecretionFroth, Changed, R.ZalrevelResponseSecretionsFroth);
            // The sweat slider is enabled if the manikin has either of the two sweat features.
            sweat = Slide(() => Manager.SecretionSweatAmount, Changed, R.ZalrevelResponseSecretionsSweatAmount, R.ZalrevelResponseSecretionsSweat);
            urine = Choose(() => Manager.UrineFlowType, Changed, R.ZalrevelResponseSecretionsUrine);
            return Group("Fluids", eyes, ears, nose, mouth, froth, Labeled("Sweat", sweat), Labeled("Urine", urine));
        }

        /// <summary>The fontanelle, set on the manager directly.</summary>
        protected GroupBox FontanelleSection()
        {
            // The callback flips the manager's value instead of reading the box. That works
            // because it runs only for user clicks; the PropertyChanged that follows refreshes the
            // box to the new value.
            return Group("Fontanelle", Check("Full", () => Manager.FontanelleIsFull,
                () => Manager.FontanelleIsFull = !Manager.FontanelleIsFull, R.ZalrevelResponseFontanelleIsFull));
        }

        /// <summary>
        /// Anything other than Visible collapses the group, so a hidden section takes no layout
        /// space.
        /// </summary>
        protected static Visibility Visible(ControlVisibleState state) => state == ControlVisibleState.Visible ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>The circulation and fluids pane: pulses, bleeding, secretions and fontanelle.</summary>
    public class Circulation_Fluids : CirculationView
    {
        /// <summary>
        /// These delegate types are also used by the events of FluidsControl and
        /// Circulation_Bleeding.
        /// </summary>
        public delegate void PulseChangeHandler(object sender, PulseEventArgs args);
        public delegate void BleedingChangeHandler(object sender, BleedingEventArgs args);
        public delegate void SecretionsChangeHandler(object sender, SecretionsEventArgs args);

        public event PulseChangeHandler PulsesChanged;
        public event BleedingChangeHandler BleedingChanged;
        public event SecretionsChangeHandler SecretionsChanged;

        /// <summary>
        /// Kept so the visibility properties can show or collapse these three sections; the pulses
        /// section is always shown.
        /// </summary>
        private readonly GroupBox bleeding, secretions, fontanelle;
        /// <summary>
        /// These default to the enum's first member, Visible, which matches the groups' initial
        /// visibility.
        /// </summary>
        private ControlVisibleState bleedingState, secretionState, fontanelleState;

        public Circulation_Fluids()
        {
            var panel = new StackPanel();
            // With no subscriber, the null-conditional call drops the change, and the manager is
            // not written.
            panel.Children.Add(PulsesSection(a => PulsesChanged?.Invoke(this, a)));
            panel.Children.Add(bleeding = BleedingSection(a => BleedingChanged?.Invoke(this, a)));
            panel.Children.Add(secretions = SecretionsSection(a => SecretionsChanged?.Invoke(this, a)));
            panel.Children.Add(fontanelle = FontanelleSection());
            Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            // Fills the controls once at creation, since PropertyChanged only covers later
            // changes.
            Refresh();
        }

        public ControlVisibleState BleedingControlsVisibleState
        {
            get => bleedingState;
            set { bleedingState = value; bleeding.Visibility = Visible(value); }
        }

        public ControlVisibleState SecretionControlsVisibleState
        {
            get => secretionState;
            set { secretionState = value; secretions.Visibility = Visible(value); }
        }

        public ControlVisibleState FontanellesControlsVisibleState
        {
            get => fontanelleState;
            set { fontanelleState = value; fontanelle.Visibility = Visible(value); }
        }
    }

    /// <summary>The fluids pane: the secretions and urine flow.</summary>
    public class FluidsControl : CirculationView
    {
        public event Circulation_Fluids.SecretionsChangeHandler SecretionsChanged;

        private readonly GroupBox secretions;
        private ControlVisibleState secretionState;

        public FluidsControl()
        {
            // The secretions group is the whole content, so collapsing it leaves the control
            // empty.
            Content = secretions = SecretionsSection(a => SecretionsChanged?.Invoke(this, a));
            Refresh();
        }

        public ControlVisibleState SecretionControlsVisibleState
        {
            get => secretionState;
            set { secretionState = value; secretions.Visibility = Visible(value); }
        }
    }

    /// <summary>The convulsions pane: the convulsion type, set on the manager.</summary>
    public class ConvulsionsControl : CirculationView
    {
        /// <summary>
        /// Maps each convulsion type to its radio button, so ShowType can check the one matching
        /// the manager's value.
        /// </summary>
        private readonly Dictionary<Enumerations.ConvulsionTypeEnum, RadioButton> buttons = new Dictionary<Enumerations.ConvulsionTypeEnum, RadioButton>();

        public ConvulsionsControl()
        {
            var panel = new WrapPanel();
            foreach (Enumerations.ConvulsionTypeEnum type in Enum.GetValues(typeof(Enumerations.ConvulsionTypeEnum)))
            {
                var value = type;
                var button = new RadioButton { Content = type.ToString(), GroupName = "Convulsions", Margin = new Thickness(4) };
                // Writes only when the value differs, so ShowType checking a button after a
                // manager change does not write the same value back.
                button.Checked += (s, e) => { if (Manager.ConvulsionType != value) Manager.ConvulsionType = value; };
                buttons[type] = button;
                panel.Children.Add(button);
            }
            Content = Group("Convulsions", panel);
            // Reacts only to ConvulsionType. The base class's own subscription also refreshes, but
            // this view registers no refreshers.
            Manager.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Circulation_FluidsManager.ConvulsionType))
                    Base_VM.OnUiThread(ShowType);
            };
            ShowType();
        }

        private void ShowType()
        {
            // If the manager holds a value with no button, nothing is checked and the previous
            // choice stays shown.
            if (buttons.TryGetValue(Manager.ConvulsionType, out RadioButton button))
                button.IsChecked = true;
        }

        public override void UpdateGUIFromCapabilities(ManikinNameEnum manikinType)
        {
            // The base step enables feature controls and refreshes, but the radio buttons are not
            // registered there; the line below enables the whole control from the one convulsion
            // feature instead.
            base.UpdateGUIFromCapabilities(manikinType);
            IsEnabled = Capabilities.Has(R.ZalrevelResponseConvulsionsType);
        }
    }
}

namespace ElteNoWPF.CirculationAndFluidsStandardMode.Bleeding
{
    /// <summary>A bleeding pane's content.</summary>
    public interface IBleedingViewBase
    {
        /// <summary>
        /// CirculationView already has public members with these signatures, so each implementing
        /// view satisfies the interface without further code.
        /// </summary>
        void SetPaused(bool paused);
        void UpdateGUIFromCapabilities();
        void UpdateGUIDueToFeatureChange();
    }

    /// <summary>The standard mode's circulation and bleeding: pulses and the two bleeding ports.</summary>
    public class Circulation_Bleeding : CirculationView, IBleedingViewBase
    {
        /// <summary>
        /// Reuses Circulation_Fluids' delegate types, so one handler can serve both panes.
        /// </summary>
        public event Circulation_Fluids.PulseChangeHandler PulsesChanged;
        public event Circulation_Fluids.BleedingChangeHandler BleedingChanged;

        public Circulation_Bleeding()
        {
            var panel = new StackPanel();
            panel.Children.Add(PulsesSection(a => PulsesChanged?.Invoke(this, a)));
            panel.Children.Add(BleedingSection(a => BleedingChanged?.Invoke(this, a)));
            Content = panel;
            // Fills the controls once at creation, since PropertyChanged only covers later
            // changes.
            Refresh();
        }
    }

    /// <summary>
    /// The bleeding view of the manikins with bleeding ports (set on the manager directly) and the accumulated
    /// blood loss; asks for attention when the simulator starts a bleeding.
    /// </summary>
    public class BleedingView : CirculationView, IBleedingViewBase
    {
        /// <summary>
        /// Run when either port turns on; may be null, in which case nothing is signalled.
        /// </summary>
        private readonly Action needAttention;
        private readonly TextBlock bloodLoss = new TextBlock { Margin = new Thickness(3) };
        /// <summary>
        /// Starts false and is not read from the manager at construction, so if a port is already
        /// on, the first manager change of any property invokes needAttention.
        /// </summary>
        private bool wasBleeding;

        public BleedingView(Action needAttention)
        {
            this.needAttention = needAttention;
            var panel = new StackPanel();
            // Every user edit writes all six port settings to the manager, including the ones that
            // did not change.
            panel.Children.Add(BleedingSection(a =>
            {
                Manager.UpperPortBleedingEnable = a.UpperPortEnabled;
                Manager.LowerPortBleedingEnable = a.LowerPortEnabled;
                Manager.UpperPortBleedingValue = a.UpperPortValue;
                Manager.LowerPortBleedingValue = a.LowerPortValue;
                Manager.UpperPortIsVenous = a.UpperPortIsVenous;
                Manager.LowerPortIsVenous = a.LowerPortIsVenous;
            }));
            panel.Children.Add(bloodLoss);
            Content = panel;
            // A second subscription beside the base class's refresh, used for the blood-loss text
            // and the attention check.
            Manager.PropertyChanged += OnManagerChanged;
            Refresh();
            ShowBloodLoss();
        }

        private void OnManagerChanged(object sender, PropertyChangedEventArgs e)
        {
            Base_VM.OnUiThread(() =>
            {
                ShowBloodLoss();
                // Watches for a rising edge. With both ports off, turning the upper one on gives
                // bleeding true and wasBleeding false, so needAttention runs once; later changes
                // while a port stays on do not repeat it.
                bool bleeding = Manager.UpperPortBleedingEnable || Manager.LowerPortBleedingEnable;
                if (bleeding && !wasBleeding)
                    needAttention?.Invoke();
                wasBleeding = bleeding;
            });
        }

        private void ShowBloodLoss()
        {
            // The integer from the manager is shown as is, followed by "ml".
            bloodLoss.Text = "Accumulated blood loss: " + Manager.AccumulatedBloodLoss + " ml";
        }
    }
}
