using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using CtgStreaming;
using Lleap.Ui.Base.Bases;
using ObsaVex;

namespace CtgGUI
{
    /// <summary>
    /// The CTG pattern library the instructor picks from, and the session's CTG it drives: a picked pattern is
    /// applied to the CTG generation, which advances one sample period at a time while the session runs and is
    /// not paused (IsEnabled), into the curves of Data and out through the CTG stream to the EFM monitors.
    /// The CTG panes of the application share one library.
    /// </summary>
    public class CtgLibraryViewModel : PropertyChangedBase
    {
        public const string PatternExtension = ".xml";

        private readonly object tickLock = new object();
        private CtgStreamingBase streaming;
        private Timer timer;
        private string folder;
        private string selectedPattern;
        private string appliedPattern;
        private bool isEnabled = true;

        public CtgLibraryViewModel()
        {
            Generation = new CtgGeneration();
            Data = new CtgData(Generation, null);
            Folder = FolderManager.Get().GetUserCtgDirectory();
            Current = this;
        }

        /// <summary>The library the application's CTG views work on (the last one created).</summary>
        public static CtgLibraryViewModel Current { get; private set; }

        public CtgGeneration Generation { get; }

        /// <summary>The session's CTG curves and pattern steps; new for each session.</summary>
        public CtgData Data { get; private set; }

        /// <summary>The session time the CTG has reached, ms.</summary>
        public int Time { get; private set; }

        /// <summary>The names of the pattern files in Folder.</summary>
        public ObservableCollection<string> Patterns { get; } = new ObservableCollection<string>();

        /// <summary>The folder of the pattern files: the user's CTG folder, unless set otherwise.</summary>
        public string Folder
        {
            get { return folder; }
            set
            {
                folder = value;
                Refresh();
            }
        }

        public string SelectedPattern
        {
            get { return selectedPattern; }
            set
            {
                if (selectedPattern == value) return;
                selectedPattern = value;
                NotifyPropertyChanged(() => SelectedPattern);
            }
        }

        /// <summary>The pattern the CTG follows now.</summary>
        public string AppliedPattern
        {
            get { return appliedPattern; }
            private set
            {
                appliedPattern = value;
                NotifyPropertyChanged(() => AppliedPattern);
            }
        }

        /// <summary>False while the session is paused: patterns can't be applied and the CTG doesn't advance.</summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                NotifyPropertyChanged(() => IsEnabled);
            }
        }

        /// <summary>Lists the pattern files of Folder again.</summary>
        public void Refresh()
        {
            Patterns.Clear();
            if (folder == null || !Directory.Exists(folder)) return;
            foreach (string name in Directory.GetFiles(folder, "*" + PatternExtension).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n))
                Patterns.Add(name);
            if (selectedPattern != null && !Patterns.Contains(selectedPattern))
                SelectedPattern = null;
        }

        /// <summary>Applies the selected pattern to the CTG; false when none is selected or the library is disabled.</summary>
        public bool Apply()
        {
            if (!isEnabled || selectedPattern == null) return false;
            string pattern = File.ReadAllText(Path.Combine(folder, selectedPattern + PatternExtension));
            lock (tickLock)
            {
                Generation.AddPattern(pattern);
            }
            AppliedPattern = selectedPattern;
            return true;
        }

        /// <summary>Sends the CTG from now on to the EFM monitors listening at that (multicast) address and port.</summary>
        public void StartStreaming(string address, int port)
        {
            lock (tickLock)
            {
                streaming?.Dispose();
                streaming = new CtgStreamingBase(address, port, false, null);
                Data = new CtgData(Generation, streaming);
            }
            NotifyPropertyChanged(() => Data);
        }

        /// <summary>A new session: empty curves from time 0, advancing each sample period.</summary>
        public void Restart()
        {
            lock (tickLock)
            {
                Data = new CtgData(Generation, streaming);
                Time = 0;
                if (timer == null)
                    timer = new Timer(OnTimer, null, CtgData.SamplePeriod, CtgData.SamplePeriod);
            }
            NotifyPropertyChanged(() => Data);
        }

        /// <summary>Advances the CTG one sample period unless the session is paused.</summary>
        public void Advance()
        {
            if (!isEnabled) return;
            lock (tickLock)
            {
                Time += CtgData.SamplePeriod;
                Data.Tick(Time);
            }
        }

        private void OnTimer(object state)
        {
            lock (tickLock)
            {
                if (timer != null) Advance();
            }
        }

        /// <summary>Stops the CTG and its stream.</summary>
        public void Stop()
        {
            lock (tickLock)
            {
                timer?.Dispose();
                timer = null;
                streaming?.Dispose();
                streaming = null;
            }
        }
    }
}
