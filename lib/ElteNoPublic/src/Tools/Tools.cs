using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using ElteNoPublic.Startup;

namespace ElteNoPublic.Tools
{
    /// <summary>Process helpers of the applications: single instance, restart, local servers.</summary>
    public static class Tools
    {
        /// <summary>The program's product name (its AssemblyProduct, else the process name).</summary>
        public static string ProgramName
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly();
                var product = assembly?.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
                return string.IsNullOrEmpty(product) ? Process.GetCurrentProcess().ProcessName : product;
            }
        }

        /// <summary>True when the application connects by itself to the simulator on this PC (app setting "AutoLocalConnect").</summary>
        public static bool IsAutoLocalConnect
        {
            get { return bool.TryParse(ConfigurationManager.AppSettings["AutoLocalConnect"], out bool value) && value; }
        }

        /// <summary>True when another process of this program runs; <paramref name="processIds"/> lists their ids.</summary>
        public static bool IsAlreadyRunning(out List<int> processIds)
        {
            var current = Process.GetCurrentProcess();
            processIds = Process.GetProcessesByName(current.ProcessName)
                .Where(p => p.Id != current.Id)
                .Select(p => p.Id)
                .ToList();
            return processIds.Count > 0;
        }

        /// <summary>Starts the program anew with the arguments of the saved startup state, and ends this process.</summary>
        public static void Restart()
        {
            var state = StartupState.Load();
            Log.Info("Restarting " + ProgramName);
            Process.Start(Process.GetCurrentProcess().MainModule.FileName, string.Join(" ", state.Arguments.Select(Quote)));
            Environment.Exit(0);
        }

        /// <summary>Ends the local server processes of that name; false when one could not be ended.</summary>
        public static bool TryKillLocalServer(string processName)
        {
            bool allKilled = true;
            foreach (var process in Process.GetProcessesByName(processName))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                    Log.Info("Ended local server " + processName + " (" + process.Id + ")");
                }
                catch (Exception e)
                {
                    Log.Error(e, "Unable to end local server " + processName);
                    allKilled = false;
                }
            }
            return allKilled;
        }

        private static string Quote(string argument)
        {
            return argument.Contains(" ") ? "\"" + argument + "\"" : argument;
        }
    }
}
