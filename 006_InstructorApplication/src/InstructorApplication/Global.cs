/*
 * Keeps one shared instance each of EventLib, SessionLib, StatusLib, VcaLib and MainWindowLib,
 * each built by its property the first time it is read. SetupParameters has the first four bind
 * their parameters, does the same for the EcoHub configuration, and records VcaLib for cleanup.
 * Dispose later disposes every library recorded that way. Because reading a property is what
 * creates the instance, a library does not exist until something first touches it.
 */
using System;
using System.Collections.Generic;
using SapsCommonResources;

namespace InstructorApplication
{
    internal static class Global
    {
        // ---------------------------------------------------------------------------------------------
        // Bootstrapping parameters of all libraries
        // ---------------------------------------------------------------------------------------------

        public static void SetupParameters()
        {
            // Reading these properties creates each library if needed. StatusLib's constructor
            // subscribes to warning and debriefing events, so those subscriptions start here
            // unless the instance was already read earlier.
            SessionLib.SetupParameters();
            StatusLib.SetupParameters();
            VcaLib.SetupParameters();
            EventLib.SetupParameters();
            // Only VcaLib is put in the disposal list, so Dispose releases nothing else.
            disposableLibs.Add(VcaLib);

            ElteNo.Startup.EcoHubConfiguration.Get().SetupParameters();
        }

        // ---------------------------------------------------------------------------------------------
        // Dispose all disposable libraries
        // ---------------------------------------------------------------------------------------------

        public static void Dispose()
        {
            // The list is not cleared and the instance fields are kept, so the libraries stay
            // reachable through their properties afterwards.
            foreach (var item in disposableLibs)
            {
                item.Dispose();
            }
        }

        // ---------------------------------------------------------------------------------------------
        // Libraries treated as globals
        // ---------------------------------------------------------------------------------------------

        // EventLib
        private static EventLib eventLib = null;
        public static EventLib EventLib { get { if (eventLib == null) eventLib = new EventLib(); return eventLib; } }

        // SessionLib
        private static SessionLib sessionLib = null;
        public static SessionLib SessionLib { get { if (sessionLib == null) sessionLib = new SessionLib(); return sessionLib; } }

        // StatusLib
        private static StatusLib statusLib = null;
        public static StatusLib StatusLib { get { if (statusLib == null) statusLib = new StatusLib(); return statusLib; } }

        // VcaLib
        private static VcaLib vcaLib = null;
        public static VcaLib VcaLib { get { if (vcaLib == null) vcaLib = new VcaLib(); return vcaLib; } }

        // MainWindowLib
        private static MainWindowLib mainWindow = null;
        public static MainWindowLib MainWindowLib { get { if (mainWindow == null) mainWindow = new MainWindowLib(); return mainWindow; } }

        // ---------------------------------------------------------------------------------------------
        // Libraries to dispose
        // ---------------------------------------------------------------------------------------------

        private static List<IDisposable> disposableLibs = new List<IDisposable>();
    }
}
