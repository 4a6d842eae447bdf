using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ElteNoWPF.EventViews;
using NetClientLib;

namespace ElteNoWPF.ThemeView
{
    /// <summary>
    /// The theme pane: the themes the session offers and the one running; choosing one switches the simulator to
    /// it, and the changed theme can be saved.
    /// </summary>
    public class ThemeView_VM : Base_VM
    {
        private readonly ServerParameter available;
        private readonly ServerParameter current;
        private readonly ServerParameter save;
        private bool isPaused;

        public ThemeView_VM()
        {
            available = Parameter("SAPS_AvailableThemes", ReadThemes);
            current = Parameter("SAPS_CurrentTheme", () => NotifyPropertyChanged(nameof(CurrentTheme)));
            save = EventParameter("SAPS_SaveTheme");
            SwitchCommand = new ActionCommand(o => SwitchTo(o as string));
        }

        public ObservableCollection<string> Themes { get; } = new ObservableCollection<string>();
        public string CurrentTheme => current.Text;
        public ICommand SwitchCommand { get; }

        /// <summary>Themes can be switched while the session is paused only.</summary>
        public bool CanSwitch => isPaused;

        private void ReadThemes()
        {
            Themes.Clear();
            foreach (var theme in available.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()))
                Themes.Add(theme);
        }

        public void SwitchTo(string theme)
        {
            if (string.IsNullOrEmpty(theme) || theme == CurrentTheme || !CanSwitch)
                return;
            NetClientManager.sGet().switchTheme(theme);
        }

        public void SessionReadyToStart()
        {
            ReadThemes();
            NotifyPropertyChanged(nameof(CurrentTheme));
        }

        public void PauseChanged(bool paused)
        {
            isPaused = paused;
            NotifyPropertyChanged(nameof(CanSwitch));
        }

        public void UpdateGUIFromCapabilities()
        {
            ReadThemes();
        }

        /// <summary>Asks the simulator to save the running theme.</summary>
        public void SaveTheme()
        {
            save.Trigger();
        }
    }
}
