namespace Program.Tests.CtgStreaming
{
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using global::CtgStreaming;
    using Xunit;

    [Collection("FetalSim")]
    public class CtgStreamingTests
    {
        // A loopback address the sender's own sockets don't bind (they bind 127.0.0.1 and this host's
        // addresses on the same port, and would take unicast datagrams to those themselves).
        private const string Loopback = "127.0.0.2";

        /// <summary>
        /// Binding port 0 lets the OS choose a free port, which is read back and released when the
        /// probe is disposed, so it is only likely to still be free when the test opens it.
        /// </summary>
        private static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        private static CurveStreamingFrame Frame()
        {
            var frame = new CurveStreamingFrame();
            // Judging by the Clear test, 5000 is the curve's start time and 250 its step between
            // samples.
            frame.AddCurve(CurveId.FHR, 5000, 250);
            frame.AddCurve(CurveId.UA, 5000, 250);
            frame.AddSamples(CurveId.FHR, new double[] { 140, 141, 139.5 });
            frame.AddSamples(CurveId.UA, new double[] { 15, 22.25, 30.125 });
            return frame;
        }

        private static void AssertSameCurves(CurveStreamingFrame expected, CurveStreamingFrame actual)
        {
            // The keys are sorted on both sides so that the dictionaries' enumeration order plays
            // no part in the comparison.
            Assert.Equal(expected.Curves.Keys.OrderBy(k => k), actual.Curves.Keys.OrderBy(k => k));
            foreach (var curve in expected.Curves.Values)
            {
                Assert.Equal(curve.Timestamp, actual.Curves[curve.Id].Timestamp);
                Assert.Equal(curve.dt, actual.Curves[curve.Id].dt);
                Assert.Equal(curve.Samples, actual.Curves[curve.Id].Samples);
            }
        }

        [Fact]
        public void FrameRoundTrips()
        {
            var frame = Frame();

            var back = new CurveStreamingFrame();
            back.DeSerialize(frame.Serialize());

            AssertSameCurves(frame, back);
        }

        [Fact]
        public void ClearedFrameGoesOnAfterItsSamples()
        {
            var frame = Frame();
            // Clear drops the samples but keeps the time they reached: 5000 + 3 × 250 = 5750 is
            // where the next FHR sample lands.
            frame.Clear();
            frame.AddSample(CurveId.FHR, 138);

            var back = new CurveStreamingFrame();
            back.DeSerialize(frame.Serialize());

            Assert.Equal(5750, back.Curves[CurveId.FHR].Timestamp);
            Assert.Equal(new double[] { 138 }, back.Curves[CurveId.FHR].Samples);
            // UA had no sample added after Clear, so it is still sent as a curve but with no
            // samples.
            Assert.Empty(back.Curves[CurveId.UA].Samples);
        }

        [Fact]
        public void SentFrameArrivesAtTheReceiver()
        {
            int port = FreeUdpPort();
            // The true flag marks the side that receives. The receiver is opened before the
            // sender, so its socket is bound by the time the datagram goes out.
            using (var receiver = new CtgStreamingBase(Loopback, port, true, null))
            using (var sender = new CtgStreamingBase(Loopback, port, false, null))
            {
                var frame = Frame();
                sender.Send(frame.Serialize());

                var received = new CurveStreamingFrame();
                received.DeSerialize(receiver.Receive());

                AssertSameCurves(frame, received);
            }
        }

        [Fact]
        public void GeneratedCurvesReachTheDisplayingSide()
        {
            int port = FreeUdpPort();
            var generation = new CtgGeneration();
            generation.AddPattern(CtgGenerationTests.Pattern);

            using (var display = new CtgData(new CtgStreamingBase(Loopback, port, true, null)))
            using (var generator = new CtgData(generation, new CtgStreamingBase(Loopback, port, false, null)))
            {
                // Ticks run from 250 through 12000 in steps of CtgData.SamplePeriod, driving the
                // pattern long enough for its second step to start.
                for (int t = 250; t <= 12000; t += CtgData.SamplePeriod)
                {
                    generator.Tick(t);
                }
                // The loop reads until 48 FHR samples have arrived, and each Receive must succeed
                // or the test fails instead of hanging.
                while (display.GetBuffer("FHR").Samples.Count < 48)
                {
                    Assert.True(display.Receive());     // each of the sender's sockets sends a copy: the copies are dropped
                }

                Assert.Equal(new[] { 0, 1 }, generator.Steps.Select(s => s.Index));
                // The second step of the pattern starts at 10250, which lies within the ticked
                // range.
                Assert.Equal(10250, generator.Steps[1].Start);
                foreach (string curve in new[] { "FHR", "UA" })
                {
                    // The count of 47 means the window does not include its end: points fall at
                    // 250, 500 … 11750.
                    var sent = generator.GetBuffer(curve).GetSamplesArray(250, 12000, 250);
                    var shown = display.GetBuffer(curve).GetSamplesArray(250, 12000, 250);
                    Assert.Equal(47, shown.Count);
                    // Sent and shown values are compared within 0.001 rather than exactly.
                    Assert.Equal(sent, shown, (a, b) => System.Math.Abs(a - b) < 0.001);
                }
            }
        }
    }
}
