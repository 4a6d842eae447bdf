/*
 * Turns the simulator's CPR and QCPR parameters into properties and events. A singleton registers
 * each parameter with a callback that either notifies a property or raises an event carrying the
 * new value. CompPerformed is derived by comparing the compression count with the last one seen,
 * which SetupParameters seeds. Events are raised on whatever thread runs the callback.
 */
using System;

namespace ElteNoWPF
{
    public class CompressionsAverageEventArgs : EventArgs
    {
        /// <summary>Average compression rate per minute; 0 when none.</summary>
        public int rate;
    }

    public class VentilationsAverageEventArgs : EventArgs
    {
        /// <summary>Average ventilation rate per minute; negative when unknown.</summary>
        public int rate;
    }

    /// <summary>
    /// The trainee's CPR performance as the simulator reports it: whether compressions and ventilations are
    /// going on, their average rates, each compression, and the QCPR settings of the session.
    /// </summary>
    public class PerformanceManager : Base_VM
    {
        /// <summary>
        /// The single instance that the QCPR view models subscribe to.
        /// </summary>
        public static PerformanceManager Instance { get; } = new PerformanceManager();

        private readonly ServerParameter qcprDisabled;
        private readonly ServerParameter enableCompressions;
        private readonly ServerParameter enableVentilations;
        private readonly ServerParameter compressionsStarted;
        private readonly ServerParameter ventilationsStarted;
        private readonly ServerParameter compressionRate;
        private readonly ServerParameter ventilationRate;
        private readonly ServerParameter compressionCount;
        private readonly ServerParameter sessionStarted;
        private readonly ServerParameter score;
        /// <summary>
        /// The last compression count seen; CompPerformed fires only when the count rises above it.
        /// </summary>
        private int lastCompressionCount;

        public event EventHandler<CompressionsAverageEventArgs> CompAvgChange;
        public event EventHandler<VentilationsAverageEventArgs> VentAvgChange;
        public event EventHandler CompPerformed;
        public event EventHandler CPRStateChanged;
        public event Action SessionStarted;

        private PerformanceManager()
        {
            qcprDisabled = Parameter("QCPR_Disabled", () => NotifyPropertyChanged(nameof(QCPRDisabled)));
            enableCompressions = Parameter("QCPR_EnableCompressions", () => NotifyPropertyChanged(nameof(EnableQCPRCompressions)));
            enableVentilations = Parameter("QCPR_EnableVentilations", () => NotifyPropertyChanged(nameof(EnableQCPRVentilations)));
            // Both started flags share one callback, so either change notifies both properties and
            // raises CPRStateChanged once.
            compressionsStarted = Parameter("CPR_CompressionsStarted", OnCprStateChanged);
            ventilationsStarted = Parameter("CPR_VentilationsStarted", OnCprStateChanged);
            // Each average is read as an int at the moment of the change and passed in the args,
            // so listeners need not read the parameter.
            compressionRate = Parameter("CPR_CompressionRateAverage", () =>
                CompAvgChange?.Invoke(this, new CompressionsAverageEventArgs { rate = compressionRate.Int }));
            ventilationRate = Parameter("CPR_VentilationRateAverage", () =>
                VentAvgChange?.Invoke(this, new VentilationsAverageEventArgs { rate = ventilationRate.Int }));
            compressionCount = EventParameter("CPR_CompressionCount", OnCompressionCount);
            score = Parameter("QCPR_Score", () => NotifyPropertyChanged(nameof(QCPRScore)));
            sessionStarted = EventParameter("CPR_SessionStarted", () => SessionStarted?.Invoke());
        }

        public bool QCPRDisabled => qcprDisabled.Bool;
        public bool EnableQCPRCompressions => enableCompressions.Bool;
        public bool EnableQCPRVentilations => enableVentilations.Bool;
        /// <summary>The session's QCPR score in percent.</summary>
        public int QCPRScore => score.Int;
        public bool CompressionsStarted => compressionsStarted.Bool;
        public bool VentilationsStarted => ventilationsStarted.Bool;

        public override void SetupParameters()
        {
            base.SetupParameters();
            // Seeds the baseline from the current count after the base setup, so compressions
            // already counted don't raise CompPerformed on the next report.
            lastCompressionCount = compressionCount.Int;
        }

        private void OnCprStateChanged()
        {
            NotifyPropertyChanged(nameof(CompressionsStarted));
            NotifyPropertyChanged(nameof(VentilationsStarted));
            CPRStateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnCompressionCount()
        {
            int count = compressionCount.Int;
            // One event per rise, however large: 10 then 13 raises once. A drop, as after a reset,
            // only moves the baseline, so the next rise from there counts again.
            if (count > lastCompressionCount)
                CompPerformed?.Invoke(this, EventArgs.Empty);
            lastCompressionCount = count;
        }
    }
}
