using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Zalrevel.ManikinCapabilitiesHelper;

namespace ElteNo
{
    /// <summary>
    /// The window over the main window between sessions (the "lid"): start a new session, restart this one, edit
    /// the setup before starting, or resume; with the heart-synchronized sound of the session when the manikin
    /// has one (CTG). Each choice goes to the command handler; the lid is closed while the window is hidden.
    /// </summary>
    public class ConfigStartOrEditViewModel
    {
        public enum CommandEnum
        {
            TogglePaused,
            StartNewSession,
            RestartSession,
            EditingBeforeStarting,
            Closed,
        }

        private readonly Action<CommandEnum> command;
        private readonly ISoundControl soundControl;
        private Window window;
        private ComboBox synchSounds;
        private List<SimulatorFeaturesEnum> features = new List<SimulatorFeaturesEnum>();

        public ConfigStartOrEditViewModel(Action<CommandEnum> command, ISoundControl soundControl)
        {
            this.command = command;
            this.soundControl = soundControl;
        }

        public bool IsVisible => window != null && window.IsVisible;

        /// <summary>The lid is closed: the window isn't up, the session may start or resume.</summary>
        public bool LidIsClosed => !IsVisible;

        /// <summary>The synchronized sound choice is offered (a manikin with CTG and such sounds).</summary>
        public bool ShowsSynchSound => soundControl != null && features.Contains(SimulatorFeaturesEnum.HasCTG) && soundControl.GetSynchSounds().Count > 0;

        public void UpdateGUIDueToFeatureChange(List<SimulatorFeaturesEnum> hwFeatureGroups)
        {
            features = hwFeatureGroups ?? new List<SimulatorFeaturesEnum>();
            if (synchSounds != null)
                synchSounds.Visibility = ShowsSynchSound ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>Runs a choice: the window goes down, and the handler gets the command.</summary>
        public void Choose(CommandEnum choice)
        {
            HideWindow();
            command?.Invoke(choice);
        }

        public void ShowWindow()
        {
            if (Application.Current == null)
                return;
            if (window == null)
                window = Create();
            if (ShowsSynchSound)
            {
                synchSounds.ItemsSource = soundControl.GetSynchSounds();
                synchSounds.SelectedIndex = soundControl.SynchedSoundIndex;
            }
            window.Show();
            window.Activate();
        }

        public void HideWindow()
        {
            window?.Hide();
        }

        /// <summary>Covers the main window's client area.</summary>
        public void MoveWindow(object mainWindow, int left, int top, int width, int height)
        {
            if (window == null)
                return;
            var owner = mainWindow as Window;
            window.Left = (owner?.Left ?? 0) + left;
            window.Top = (owner?.Top ?? 0) + top;
            window.Width = Math.Max(200, width);
            window.Height = Math.Max(150, height);
        }

        private Window Create()
        {
            var created = new Window
            {
                Title = "Session",
                WindowStyle = WindowStyle.ToolWindow,
                ShowInTaskbar = false,
                Owner = Application.Current.MainWindow,
                Width = 420,
                Height = 300,
            };
            var panel = new StackPanel { Margin = new Thickness(20), VerticalAlignment = VerticalAlignment.Center };
            void Button(string text, CommandEnum choice)
            {
                var button = new Button { Content = text, Margin = new Thickness(4), Padding = new Thickness(8, 4, 8, 4) };
                button.Click += (s, e) => Choose(choice);
                panel.Children.Add(button);
            }
            Button("Start new session", CommandEnum.StartNewSession);
            Button("Restart session", CommandEnum.RestartSession);
            Button("Edit setup before starting", CommandEnum.EditingBeforeStarting);
            Button("Start / resume", CommandEnum.TogglePaused);
            synchSounds = new ComboBox { Margin = new Thickness(4), Visibility = ShowsSynchSound ? Visibility.Visible : Visibility.Collapsed };
            synchSounds.SelectionChanged += (s, e) => { if (synchSounds.SelectedIndex >= 0) soundControl?.ApplySynchSoundIndex(synchSounds.SelectedIndex); };
            panel.Children.Add(synchSounds);
            created.Content = panel;
            created.Closing += (s, e) =>
            {
                e.Cancel = true;
                Choose(CommandEnum.Closed);
            };
            return created;
        }
    }
}
