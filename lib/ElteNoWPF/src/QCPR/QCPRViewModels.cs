/*
 * View models of the live, history and score CPR panes, each fed by PerformanceManager.Instance
 * events and properties rather than reading parameters itself. Handlers that change bound state go
 * through Base_VM.OnUiThread, since the manager raises its events from parameter callbacks.
 */
using System;
using System.Collections.ObjectModel;
using Lleap.Ui.Base.Bases;

namespace ElteNoWPF.QCPR
{
    /// <summary>The live CPR pane: the current average rates and the compression rate over the last minute.</summary>
    public class QCPRLiveViewModel : PropertyChangedBase
    {
        /// <summary>
        /// The chart keeps the 60 most recent compression averages, one point per CompAvgChange.
        /// </summary>
        public const int ChartLength = 60;
        private int compressionRate, ventilationRate;

        public QCPRLiveViewModel()
        {
            var performance = PerformanceManager.Instance;
            performance.CompAvgChange += (s, e) => Base_VM.OnUiThread(() =>
            {
                CompressionRate = e.rate;
                CompressionRates.Add(e.rate);
                // Adding the 61st point drops the oldest, so the count stays at 60 at most.
                if (CompressionRates.Count > ChartLength)
                    CompressionRates.RemoveAt(0);
            });
            performance.VentAvgChange += (s, e) => Base_VM.OnUiThread(() => VentilationRate = e.rate);
            // A new session empties the chart; the shown rates keep their last values until the
            // next change.
            performance.SessionStarted += () => Base_VM.OnUiThread(() => CompressionRates.Clear());
            performance.CPRStateChanged += (s, e) => Base_VM.OnUiThread(() => NotifyPropertyChanged(nameof(CompressionsStarted)));
        }

        public ObservableCollection<double> CompressionRates { get; } = new ObservableCollection<double>();
        public int CompressionRate { get => compressionRate; private set { compressionRate = value; NotifyPropertyChanged(nameof(CompressionRate)); } }
        public int VentilationRate { get => ventilationRate; private set { ventilationRate = value; NotifyPropertyChanged(nameof(VentilationRate)); } }
        public bool CompressionsStarted => PerformanceManager.Instance.CompressionsStarted;
    }

    /// <summary>One change of the CPR performance.</summary>
    public class QCPRHistoryItem
    {
        public DateTime Time { get; set; }
        public string What { get; set; }
        public int Rate { get; set; }
    }

    /// <summary>The CPR history pane: the rate changes and starts and stops of the session, newest first.</summary>
    public class QCPRHistoryViewModel : PropertyChangedBase, INeedAttentionInterface
    {
        public event EventHandler<NeedAttentionArgs> NeedAttention;

        public QCPRHistoryViewModel()
        {
            var performance = PerformanceManager.Instance;
            performance.CompAvgChange += (s, e) => Add("Compression rate", e.rate);
            // Negative ventilation rates mean unknown and add no entry; compression rates are
            // added even at 0.
            performance.VentAvgChange += (s, e) => { if (e.rate >= 0) Add("Ventilation rate", e.rate); };
            performance.CPRStateChanged += (s, e) =>
            {
                // The entry names only the compressions state, whichever of the two started flags
                // changed, and stores rate 0.
                Add(performance.CompressionsStarted ? "Compressions started" : "Compressions stopped", 0);
                // Raised on the manager's calling thread, not through OnUiThread.
                NeedAttention?.Invoke(this, new NeedAttentionArgs());
            };
            performance.SessionStarted += () => Base_VM.OnUiThread(() => History.Clear());
        }

        public ObservableCollection<QCPRHistoryItem> History { get; } = new ObservableCollection<QCPRHistoryItem>();

        private void Add(string what, int rate)
        {
            // DateTime.Now is read inside the lambda, so the time is when the UI thread inserts
            // the entry; inserting at index 0 keeps the newest first.
            Base_VM.OnUiThread(() => History.Insert(0, new QCPRHistoryItem { Time = DateTime.Now, What = what, Rate = rate }));
        }
    }

    /// <summary>The CPR score pane: the session's scores as the simulator computes them.</summary>
    public class QCPRScoreViewModel : PropertyChangedBase
    {
        public QCPRScoreViewModel()
        {
            PerformanceManager.Instance.PropertyChanged += (s, e) =>
            {
                // Relays only QCPRScore changes, renamed to Score; other manager notifications are
                // ignored.
                if (e.PropertyName == nameof(PerformanceManager.QCPRScore))
                    NotifyPropertyChanged(nameof(Score));
            };
        }

        public int Score => PerformanceManager.Instance.QCPRScore;
    }
}
