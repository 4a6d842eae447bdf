using System;
using System.Collections.Generic;
using System.Linq;

namespace CtgStreaming
{
    /// <summary>
    /// Class used to buffer FHR/BV data, implements ICurveBuffer
    /// </summary>
    public class CurveBuffer : ICurveBuffer
    {
        /// <summary>
        /// Sample i of sampleData belongs to time bufferStartTime + i * samplePeriod. A
        /// bufferStartTime of 0 means "not anchored yet", so a real start time of 0 cannot be told
        /// apart from unset.
        /// </summary>
        private int                  samplePeriod;
        private int                  bufferStartTime;
        private List<Double>         sampleData;
        private double               squareLow;
        private double               squareHigh;
        private int                  squareHalfPeriod;

        /// <summary>
        /// Property for accessing all internal curve samples
        /// </summary>
        public List<Double> Samples
        {
            // Returns the live list, so changes by the caller change the buffer. AddHistoryData
            // swaps in a new list, and any reference taken before that no longer follows the
            // buffer.
            get { return sampleData; }
        }

        /// <summary>
        /// Constructor for the curve buffer
        /// </summary>
        /// <param name="timestamp">Time of first sample</param>
        /// <param name="dt">Time between each sample</param>
        public CurveBuffer(int timestamp, int dt)
        {
            // Both fill values are Double.MaxValue, which GetSample reads as "no data", so gap
            // fill reads back as gaps. squareHalfPeriod is counted in samples.
            this.squareLow = Double.MaxValue;
            this.squareHigh = Double.MaxValue;
            this.squareHalfPeriod = 100;

            samplePeriod = dt;
            bufferStartTime = timestamp;
            sampleData = new List<double>();
        }

        /// <summary>
        /// Only takes effect for a positive timestamp while the buffer is unanchored. The stored
        /// samples are left untouched.
        /// </summary>
        public void Reinit(int timestamp, int dt)
        {
            if (timestamp > 0)
            {
                if (bufferStartTime == 0)
                {
                    samplePeriod = dt;
                    bufferStartTime = timestamp;
                }
            }
        }

        /// <summary>
        /// Adds a history of curvevalues to the buffer in the beginning
        /// Can not be used after curves have started
        /// </summary>
        /// <param name="samples">The history on sample daat</param>
        public void AddHistoryData(List<Double> samples)
        {
            if (samples != null)
            {
                if (bufferStartTime == 0)
                {
                    // Moves the start back by the history length so existing samples keep their
                    // times. Example: 20 samples at period 250 gives a start of -5000. Because the
                    // start is then non-zero, AddData will not re-anchor it. An empty list leaves
                    // the start at 0.
                    bufferStartTime -= samples.Count * samplePeriod;
                    // The history goes in front of any existing samples in a new list.
                    this.sampleData = samples.Concat(sampleData).ToList();
                }
            }
        }

        private void AddNewData(int nextIndex, int inputIndex, Double[] samples, int sampleCnt)
        { // Add the non-duplicate samples
            // The number of incoming samples that overlap data already buffered. Example: the
            // buffer holds 10 and the input starts at index 7 with 5 samples, so 3 are skipped and
            // 2 added.
            int startIndex = nextIndex - inputIndex;

            // The whole batch lies inside data already held, so nothing is added.
            if (startIndex >= sampleCnt)
            { // skip _whole_ new message dataset, it was already in history, ignore
                return;
            }

            if (startIndex != 0)
            {  // drop duplicates
                Console.WriteLine("Dropping input. " + startIndex + " samples");
            }

            for (int i = startIndex; i < sampleCnt; i++)
            {
                this.AddSample(samples[i]);
            }
        }

        /// <summary>
        /// Adds to the buffer at the end
        /// </summary>
        /// <param name="firstSampleTime">Timestamp of first value in the samplearray</param>
        /// <param name="samples">The array of samples to add</param>
        public void AddData(int firstSampleTime, double[] samples)
        {
            int sampleCnt = samples.Length;

            // The first AddData after construction with 0 or after ClearData sets the time base.
            if (bufferStartTime == 0)
            {
                bufferStartTime = firstSampleTime;
            }
            int nextIndex = sampleData.Count;  // current buffer size

            // Integer division truncates toward zero. Example: start 1000, period 250, first time
            // 2000 gives index 4.
            int inputIndex = (firstSampleTime - bufferStartTime) / samplePeriod; // index of new dataset first sample
            
            // A gap of more than 50 samples is filled with blocks of squareHalfPeriod samples,
            // alternating squareLow and squareHigh. i counts filled samples from 0, so samples
            // 0–99 take squareLow and 100–199 take squareHigh.
            if (inputIndex > nextIndex + 50)
            { // we are missing a full messages worth of data, replace with plotted as dropped data
                Console.WriteLine("Dropped data");
                // Stops when the buffer reaches the index of the first new sample.
                for (int i = 0; sampleData.Count < inputIndex; i++)
                {
                    sampleData.Add(i / squareHalfPeriod % 2 == 0 ? squareLow : squareHigh);
                }

                // dropping nothing from the new messages
                AddNewData(sampleData.Count, inputIndex, samples, sampleCnt);
            }
            else if (inputIndex > nextIndex)
            {
                Console.WriteLine("Dropped data");
                
                // fill the gap with the first new sample
                do {
                    sampleData.Add(samples[0]);
                } while (sampleData.Count < inputIndex);

                // dropping nothing from the new messages
                AddNewData(sampleData.Count, inputIndex, samples, sampleCnt);
            }
            else
            { // the client timestamp is too old, we drop any values that we have already added previously, then add the rest
                // Also covers the contiguous case, where inputIndex == nextIndex gives a
                // startIndex of 0.
                AddNewData(nextIndex, inputIndex, samples, sampleCnt);
            }
        }

        /// <summary>
        /// Adds a single sample to the end of the list
        /// </summary>
        /// <param name="sample"></param>
        public void AddSample(double sample)
        {            
            sampleData.Add(sample);            
        }

        /// <summary>
        /// Removes all values before a certain slot
        /// </summary>
        /// <param name="time">The time of the slot</param>
        public void DropDataBefore(int time)
        {
            // The index is clamped to [0, Count]. Truncation keeps the sample at or before the cut
            // time. Example: start 1000, period 250, time 1600 removes 2 samples and keeps the one
            // at 1500.
            int cutOffIndex = Math.Min(Math.Max((time - bufferStartTime) / samplePeriod, 0), sampleData.Count);
            
            sampleData.RemoveRange(0, cutOffIndex);

            // The start advances by exactly the removed count, so the remaining samples keep their
            // timestamps.
            bufferStartTime = bufferStartTime + cutOffIndex * samplePeriod;
        }

        /// <summary>
        /// Removes all buffered data
        /// </summary>
        public void ClearData()
        {
            // Resetting to 0 lets the next AddData, Reinit or AddHistoryData re-anchor the buffer.
            bufferStartTime = 0;
            sampleData.Clear();
        }

        /// <summary>
        /// Gets the value for a certain timestamp
        /// </summary>
        /// <param name="time">the timestamp</param>
        /// <returns>The value</returns>
        public double GetSample(int time)
        {
            // Double.MaxValue is the "no data" result before the start, past the end, and across
            // gaps.
            time -= bufferStartTime;
            if (time < 0)
            {
                return Double.MaxValue;
            }
            int sampleFrac = time % samplePeriod;
            int sampleInt = time / samplePeriod;

            if (sampleFrac == 0)            //Exact or last value
            {
                if (sampleInt >= sampleData.Count)
                {
                    return Double.MaxValue;
                }
                return sampleData[sampleInt];
            }
            else
            {                                //Interpolation
                // Interpolation needs the following sample too.
                if (sampleInt + 1 >= sampleData.Count)
                {
                    return Double.MaxValue;
                }
                double lo = sampleData[sampleInt];
                double hi = sampleData[sampleInt + 1];
                if (lo == Double.MaxValue || hi == Double.MaxValue)
                {
                    return Double.MaxValue;     // a gap: no data to interpolate
                }

                // Linear interpolation. Example: lo 120, hi 130, period 250, remainder 100 gives
                // 124.
                return lo + (hi - lo) * sampleFrac / samplePeriod;
            }
        }

        /// <summary>
        /// Generates an array of values in the timeframe provided
        /// </summary>
        /// <param name="from">Starting timestamp</param>
        /// <param name="to">Ending timestamp</param>
        /// <param name="dt">Sample period</param>
        /// <returns>The samples</returns>
        public override List<Double> GetSamplesArray(int from, int to, int dt)
        {
            List<Double> ret = new List<double>();
            // Times before the buffer are skipped rather than returned as no-data.
            if (from < bufferStartTime)
            {
                from = bufferStartTime;
            }

            // to is exclusive. dt must be positive or the loop never ends.
            for (int i = from; i < to; i += dt)
            {
                ret.Add(GetSample(i));
            }
            return ret;
        }

        /// <summary>
        /// Gets the buffer starttime
        /// </summary>
        /// <returns>The computed timestamp</returns>
        public override int GetBufferStartTime()
        {
            return bufferStartTime;
        }
    }
}
