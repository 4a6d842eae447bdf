// Stand-in for the simulator: the console program that runs SimulatorHost on the address it is given, with the
// parameters of a definitions file (by default parameters.txt beside the program), until Ctrl+C ends the process
// (or, run in-process by a test, until Stop).
using System;
using System.IO;
using System.Threading;

namespace SimulatorServer
{
    public static class Program
    {
        private static readonly ManualResetEvent sReady = new ManualResetEvent(false);
        private static readonly ManualResetEvent sStop = new ManualResetEvent(false);

        /// <summary>The running stand-in, null when none runs.</summary>
        public static SimulatorHost Host { get; private set; }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SimulatorServer <address, e.g. 127.0.0.1> [parameter definitions file]");
                return 1;
            }
            try
            {
                using (var host = new SimulatorHost(args[0]))
                {
                    var definitions = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parameters.txt");
                    if (File.Exists(definitions))
                    {
                        host.Service.LoadDefinitions(definitions);
                    }
                    host.Open();
                    Host = host;
                    Console.WriteLine("Simulator stand-in on " + args[0] + " (RPC port " + SimulatorHost.RpcPort + ", files port " + SimulatorHost.FilePort + "); Ctrl+C stops it.");
                    sReady.Set();
                    sStop.WaitOne();
                    Host = null;
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SimulatorServer: " + e.Message);
                return 2;
            }
            finally
            {
                sReady.Set();
            }
        }

        /// <summary>Waits until Main has opened the stand-in or given up; true when it runs.</summary>
        public static bool WaitUntilReady(TimeSpan aTimeout)
        {
            return sReady.WaitOne(aTimeout) && Host != null;
        }

        public static void Stop()
        {
            sStop.Set();
        }
    }
}
