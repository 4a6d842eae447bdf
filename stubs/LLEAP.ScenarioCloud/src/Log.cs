// Stand-in (see ScenarioCloudManager.cs): the cloud client's log, written to the trace listeners.
using System;
using System.Diagnostics;

namespace LLEAP.ScenarioCloud
{
    public static class Log
    {
        public static void Info(string message)
        {
            Trace.TraceInformation(message);
        }

        public static void Error(string message)
        {
            Trace.TraceError(message);
        }

        public static void Error(Exception ex, string message)
        {
            Trace.TraceError(message + ": " + ex);
        }
    }
}
