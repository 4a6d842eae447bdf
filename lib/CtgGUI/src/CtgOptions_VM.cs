using System;
using System.Collections.ObjectModel;
using Lleap.Ui.Base.Bases;

namespace CtgGUI
{
    /// <summary>
    /// The CTG options pane: the pattern library, and the synchronized sound (a sound played in step with the
    /// fetal heart beat) chosen from the sound pane's list, whose choices the pane passes on through the events.
    /// </summary>
    public class CtgOptions_VM : PropertyChangedBase
    {
        private string selectedSynchSound;
        private bool isSynchSoundEnabled;

        public CtgOptions_VM(CtgLibraryViewModel library)
        {
            Library = library;
        }

        public CtgLibraryViewModel Library { get; }

        /// <summary>The synchronized sound picked (its name).</summary>
        public event Action<string> SynchSoundSelectionChangedEvent;

        /// <summary>The synchronized sound switched on or off (the name of the sound picked).</summary>
        public event Action<string> SynchSoundEnabledChangedEvent;

        public ObservableCollection<string> SynchSounds { get; } = new ObservableCollection<string>();

        public string SelectedSynchSound
        {
            get { return selectedSynchSound; }
            set
            {
                if (selectedSynchSound == value) return;
                selectedSynchSound = value;
                NotifyPropertyChanged(() => SelectedSynchSound);
                SynchSoundSelectionChangedEvent?.Invoke(value);
            }
        }

        public bool IsSynchSoundEnabled
        {
            get { return isSynchSoundEnabled; }
            set
            {
                if (isSynchSoundEnabled == value) return;
                isSynchSoundEnabled = value;
                NotifyPropertyChanged(() => IsSynchSoundEnabled);
                SynchSoundEnabledChangedEvent?.Invoke(selectedSynchSound);
            }
        }

        /// <summary>The session's parameters are ready: the library lists its patterns again.</summary>
        public void SetupParameters()
        {
            Library.Refresh();
        }
    }
}
