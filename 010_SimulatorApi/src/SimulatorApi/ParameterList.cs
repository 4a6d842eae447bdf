/*
 * Picks the server list name, adding a "_PM" suffix when the entry assembly's full name contains
 * "monitor" and the code is not running in the designer.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace SimulatorApi
{
    internal static class ParameterList
    {
        /// <summary>
        /// Computed once, when the class is first used; with no entry assembly the name is empty
        /// and the result is false.
        /// </summary>
        private static readonly bool isPatientMonitor = checkIfPatientMonitor();

        private static bool checkIfPatientMonitor()
        {
            var calledFromAssembly = Assembly.GetEntryAssembly()?.GetName().FullName ?? string.Empty;

            return calledFromAssembly.ToLower().Contains("monitor");
        }

        public static string GetListName(string name)
        {
            // For example "CL" becomes "CL_PM" in a matching host, and stays "CL" otherwise.
            if (isPatientMonitor && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                return name + "_PM";

            return name;
        }
    }
}
