using System;
using System.Windows.Input;
using ElteNo;
using Lleap.Common.Configs;
using Lleap.Common.ConfigsStore.Core;
using Lleap.Ui.Base.Bases;

namespace CtgGUI
{
    /// <summary>Where the instructor's CTG goes: the EFM monitors' (multicast) address and port; no stream without an address.</summary>
    public interface ICtgGuiSettings
    {
        [Option(Alias = "CtgGUI.EfmAddress")]
        string EfmAddress { get; set; }

        [Option(Alias = "CtgGUI.EfmPort", DefaultValue = 15031)]
        int EfmPort { get; set; }
    }

    /// <summary>
    /// The obstetrics view (the birthing pane): the session's CTG from the library, started with each session and
    /// streamed to the EFM monitors once the simulator's parameters are set up; the automatic delivery module
    /// (ADM), whose switching the application follows through IsADMActiveChangedCallback; and the way to the
    /// installation dialog where the ADM is set up.
    /// </summary>
    public class Obstetrics_VM : PropertyChangedBase
    {
        private readonly Action openInstallationDialog;
        private bool isADMActive;

        public Obstetrics_VM(CtgLibraryViewModel library, ISoundControl soundControl, Action openInstallationDialog)
        {
            Library = library;
            SoundControl = soundControl;
            this.openInstallationDialog = openInstallationDialog;
            OpenInstallationDialogCommand = new Command(() => this.openInstallationDialog?.Invoke());
        }

        public CtgLibraryViewModel Library { get; }

        /// <summary>The sound pane, whose synchronized sound beats with the CTG's heart rate.</summary>
        public ISoundControl SoundControl { get; }

        public ICommand OpenInstallationDialogCommand { get; }

        /// <summary>Told when the ADM is switched on or off.</summary>
        public Action<bool> IsADMActiveChangedCallback { get; set; }

        public bool IsADMActive
        {
            get { return isADMActive; }
            set
            {
                if (isADMActive == value) return;
                isADMActive = value;
                NotifyPropertyChanged(() => IsADMActive);
                IsADMActiveChangedCallback?.Invoke(value);
            }
        }

        /// <summary>The birth setup editor is open (the ADM's settings, in the obstetrics view).</summary>
        public bool IsBirthSetupEditorOpen { get; private set; }

        public void ShowBirthSetupEditor()
        {
            IsBirthSetupEditorOpen = true;
            NotifyPropertyChanged(() => IsBirthSetupEditorOpen);
        }

        /// <summary>Closes the birth setup editor (a new session begins).</summary>
        public void CloseBirthSetupEditor()
        {
            IsBirthSetupEditorOpen = false;
            NotifyPropertyChanged(() => IsBirthSetupEditorOpen);
        }

        /// <summary>The simulator's parameters are set up: the library is listed again and the CTG streams to the EFM monitors.</summary>
        public void SetupParameters()
        {
            Library.Refresh();
            var settings = new ConfigStore().Build<ICtgGuiSettings>();
            if (!string.IsNullOrEmpty(settings.EfmAddress))
                Library.StartStreaming(settings.EfmAddress, settings.EfmPort);
        }

        /// <summary>A session starts: the CTG starts again from its beginning.</summary>
        public void SessionStarting()
        {
            Library.Restart();
        }
    }
}
