using System;
using System.Configuration;
using System.IO;
using System.Linq;
using CtgStreaming;

namespace CtgStreamingExample
{
    /// <summary>
    /// Example for 004 CtgStreaming: generates the FHR and UA curves of a CTG pattern, streams them as frames
    /// over the loopback network, receives them into the curve buffers a display draws from, and prints them.
    /// Usage: CtgStreamingExample.exe [pattern.xml] [seconds]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string patternFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pattern.xml");
            int seconds = args.Length > 1 ? int.Parse(args[1]) : 120;
            string address = ConfigurationManager.AppSettings["CtgExample.Address"];
            int port = int.Parse(ConfigurationManager.AppSettings["CtgExample.Port"]);

            var generation = new CtgGeneration();
            generation.AddPattern(File.ReadAllText(patternFile));

            using (var display = new CtgData(new CtgStreamingBase(address, port, true, null)))
            using (var generator = new CtgData(generation, new CtgStreamingBase(address, port, false, null)))
            {
                // simulated time, 4 samples a second, a frame a second
                for (int t = CtgData.SamplePeriod; t <= seconds * 1000; t += CtgData.SamplePeriod)
                {
                    generator.Tick(t);
                }

                CurveBuffer fhr = display.GetBuffer("FHR"), ua = display.GetBuffer("UA");
                while (fhr.Samples.Count < seconds * 1000 / CtgData.SamplePeriod && display.Receive())
                {
                }

                Console.WriteLine("Received {0} FHR and {1} UA samples at {2}:{3}", fhr.Samples.Count, ua.Samples.Count, address, port);
                Console.WriteLine(" time  phase   FHR (bpm)  UA (mmHg)");
                for (int t = 5000; t <= seconds * 1000; t += 5000)
                {
                    Step step = generator.Steps.LastOrDefault(s => s.Start <= t);
                    Console.WriteLine("{0,4}s  {1,5}   {2,9:F0}  {3,9:F1}", t / 1000, step?.Index, fhr.GetSample(t), ua.GetSample(t));
                }
                Console.WriteLine("Log: " + Log.FilePath);
            }
        }
    }
}
