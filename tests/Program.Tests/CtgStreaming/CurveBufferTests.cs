/*
 * Pins down CurveBuffer's timeline rules. Overlapping data keeps only its new samples, a
 * one-sample gap is filled with the next value, and a long gap is filled with double.MaxValue
 * markers for missing data. History goes in front of the first live sample, and DropDataBefore
 * trims the front of the buffer. GetSamplesArray skips times before the buffer's start,
 * interpolates between samples and gives double.MaxValue past the last sample.
 */
namespace Program.Tests.CtgStreaming
{
    using System.Linq;
    using global::CtgStreaming;
    using Xunit;

    public class CurveBufferTests
    {
        [Fact]
        public void KeepsSamplesInTimeOrder()
        {
            // 250 is the step between samples. The first AddData at 1000 places sample 1 at 1000,
            // 3 at 1250, 5 at 1500, and so on.
            var buffer = new CurveBuffer(0, 250);
            buffer.AddData(1000, new double[] { 1, 3, 5 });
            buffer.AddData(1500, new double[] { 5, 7, 9 });   // overlaps the last sample: only the new ones count
            buffer.AddData(2500, new double[] { 13 });        // one sample missing: filled with the next one

            Assert.Equal(new double[] { 1, 3, 5, 7, 9, 13, 13 }, buffer.Samples);
            // Worked example: 1000 → 1, 1125 → 2 (halfway between 1 and 3), up to 1500 → 5. Times
            // 500 to 875 come before the buffer and give nothing, and 1625 is not included.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, buffer.GetSamplesArray(500, 1625, 125));
            // 2750 comes after the last sample at 2500, so it gives the no-data value.
            Assert.Equal(double.MaxValue, buffer.GetSamplesArray(2750, 3000, 250).Single());

            buffer.DropDataBefore(1500);

            Assert.Equal(1500, buffer.GetBufferStartTime());
            // After trimming, the buffer runs from 1500 to 2500, so the window from 0 gives only
            // those five samples.
            Assert.Equal(new double[] { 5, 7, 9, 13, 13 }, buffer.GetSamplesArray(0, 2750, 250));

            buffer.DropDataBefore(5000);   // past the last sample: all go
            Assert.Empty(buffer.Samples);
        }

        [Fact]
        public void HistoryGoesBeforeTheLiveSamples()
        {
            var buffer = new CurveBuffer(0, 250);
            buffer.AddHistoryData(new[] { 1.0, 2.0 }.ToList());
            buffer.AddData(0, new double[] { 3, 4 });

            // Two history samples before the live sample at 0 start the buffer at 0 − 2 × 250 =
            // −500.
            Assert.Equal(-500, buffer.GetBufferStartTime());
            Assert.Equal(new double[] { 1, 2, 3, 4 }, buffer.GetSamplesArray(-1000, 500, 250));
        }

        [Fact]
        public void LargeGapIsMarkedAsNoDataAndKeepsTheNewSamples()
        {
            var buffer = new CurveBuffer(0, 250);
            buffer.AddData(1000, new double[] { 140 });
            // Worked example: 140 is at 1000 and the new samples are at 16000 and 16250. The 59
            // slots between them are filled with no-data markers: 1 + 59 + 2 = 62.
            buffer.AddData(1000 + 60 * 250, new double[] { 150, 151 });

            Assert.Equal(62, buffer.Samples.Count);
            Assert.Equal(150, buffer.GetSample(1000 + 60 * 250));
            Assert.Equal(151, buffer.GetSample(1000 + 61 * 250));
            Assert.Equal(double.MaxValue, buffer.GetSample(1000 + 30 * 250));
            // A time between a real sample and a no-data slot is not interpolated and counts as no
            // data.
            Assert.Equal(double.MaxValue, buffer.GetSample(1100));                // between a sample and the gap
            Assert.Equal(double.MaxValue, buffer.GetSample(1000 + 59 * 250 + 100));
        }
    }
}
