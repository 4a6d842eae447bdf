using System;
using System.Collections.Generic;
using System.Linq;

namespace CtgStreaming
{
    /// <summary>
    /// The CTG curves (FHR and UA) of a session in CurveBuffers. The generating side ticks a CtgGeneration
    /// into its buffers and sends them as frames; the displaying side receives the frames into its buffers.
    /// </summary>
    public class CtgData : ICtgData, IDisposable
    {
        /// <summary>Time between samples, ms: the fetal model steps 4 times a second.</summary>
        public const int SamplePeriod = 250;

        /// <summary>Samples of each curve sent in one frame.</summary>
        public const int SamplesPerFrame = 4;

        private readonly Dictionary<string, CurveBuffer> buffers = new Dictionary<string, CurveBuffer>();
        private readonly CtgStreamingBase streaming;
        private CurveStreamingFrame frame;
        /// <summary>
        /// -1 means no pattern step is active.
        /// </summary>
        private int step = -1;

        /// <summary>
        /// The generating side: Tick generates the samples and sends them through streaming (may be null).
        /// </summary>
        public CtgData(CtgGeneration generation, CtgStreamingBase streaming) : this(streaming)
        {
            Generation = generation;
        }

        /// <summary>
        /// The displaying side: Receive adds the frames that streaming receives.
        /// </summary>
        public CtgData(CtgStreamingBase streaming)
        {
            this.streaming = streaming;
            foreach (CurveId id in Enum.GetValues(typeof(CurveId)))
            {
                // One buffer per CurveId, keyed by its name; GetBuffer returns null for any other
                // key.
                buffers[id.ToString()] = new CurveBuffer(0, SamplePeriod) { Id = id.ToString() };
            }
        }

        public CtgGeneration Generation { get; }

        /// <param name="curveId">"FHR" or "UA"</param>
        public override CurveBuffer GetBuffer(string curveId)
        {
            return buffers.TryGetValue(curveId, out CurveBuffer buffer) ? buffer : null;
        }

        /// <summary>
        /// Generates the samples at timestamp (ms) into the buffers, notes the pattern's step in Steps,
        /// and sends a frame every SamplesPerFrame samples.
        /// </summary>
        public void Tick(int timestamp)
        {
            // Generation is only set by the generating-side constructor; on a displaying-side
            // instance this throws.
            var sample = Generation.Tick(timestamp);

            buffers[CurveId.FHR.ToString()].AddData(timestamp, new[] { sample.Item1 });
            buffers[CurveId.UA.ToString()].AddData(timestamp, new[] { sample.Item2 });
            UpdateSteps(timestamp);

            // The frame is created on the first tick only, with that tick's timestamp, and reused
            // after each send.
            if (frame == null)
            {
                frame = new CurveStreamingFrame();
                frame.AddCurve(CurveId.FHR, timestamp, SamplePeriod);
                frame.AddCurve(CurveId.UA, timestamp, SamplePeriod);
            }
            frame.AddSample(CurveId.FHR, sample.Item1);
            frame.AddSample(CurveId.UA, sample.Item2);

            // 4 samples at 250 ms give one frame per second. Without streaming the frame is still
            // cleared, just not sent.
            if (frame.Curves[CurveId.FHR].Samples.Length >= SamplesPerFrame)
            {
                streaming?.Send(frame.Serialize());
                frame.Clear();
            }
        }

        private void UpdateSteps(int timestamp)
        {
            // The first non-negative of the combined, FHR, BV and UA steps, or -1 if none is
            // running.
            int current = new[] { Generation.CombinedStep, Generation.FhrStep, Generation.BvStep, Generation.UaStep }
                .Where(s => s >= 0).DefaultIfEmpty(-1).First();

            // A new step closes the previous entry at this timestamp and opens one that is one
            // sample period long. Each further tick in the same step extends Stop. Example: step 2
            // ticked at 0, 250 and 500 gives Start 0, Stop 750.
            if (current != step)
            {
                if (step >= 0 && Steps.Count > 0)
                {
                    Steps[Steps.Count - 1].Stop = timestamp;
                }
                if (current >= 0)
                {
                    Steps.Add(new Step { Index = current, Start = timestamp, Stop = timestamp + SamplePeriod });
                }
                step = current;
            }
            else if (current >= 0)
            {
                Steps[Steps.Count - 1].Stop = timestamp + SamplePeriod;
            }
        }

        /// <summary>
        /// Receives one frame (waiting as long as the streaming does) into the buffers; false if none came.
        /// </summary>
        public bool Receive()
        {
            byte[] data = streaming.Receive();
            if (data == null)
            {
                return false;
            }

            var received = new CurveStreamingFrame();
            received.DeSerialize(data);
            foreach (CurveStreamingCurve curve in received.Curves.Values)
            {
                // Curves with an unknown id are skipped.
                GetBuffer(curve.Id.ToString())?.AddData(curve.Timestamp, curve.Samples);
            }
            return true;
        }

        public void Dispose()
        {
            streaming?.Dispose();
        }
    }
}
