/*
 * Shared contracts for CTG data: a numbered step with start and stop times, an abstract curve
 * buffer that returns samples for a time range at step dt, and an abstract data source that
 * exposes its steps as an observable collection and looks up buffers by curve id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace CtgStreaming
{
    public class Step
    {
        public int Index { get; set; }
        public int Start { get; set; }
        public int Stop { get; set; }
    }

    public abstract class ICurveBuffer
    {
        public string Id;
        public abstract List<double> GetSamplesArray(int from, int to, int dt);
        public abstract int GetBufferStartTime();
    }

    public abstract class ICtgData
    {
        public ObservableCollection<Step> Steps { get { return steps; } }
        private ObservableCollection<Step> steps = new ObservableCollection<Step>();

        public abstract CurveBuffer GetBuffer(string curveId);
    }

    class ICtgServerSettingsConstants
    {
        public const string SECTION = "CtgServer";
    }
}
