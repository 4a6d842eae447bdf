using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NetDataLib;

namespace ObsaVex
{
    /// <summary>
    /// Starts the suite's other programs: the patient monitor (from the simulator software's folder), and SimDesigner,
    /// the simulation setup assistant and the action editor from this application's folder.
    /// </summary>
    public class ApplicationExecuter
    {
        private const string PATIENT_MONITOR_EXE = "PatientMonitor.exe";
        private const string SIMDESIGNER_EXE = "SimDesigner.exe";
        private const string SETUP_ASSISTANT_EXE = "SimulationSetupAssistant.exe";
        private const string ACTION_EDITOR_EXE = "CommonActionEditor.exe";

        /// <summary>
        /// One shared instance, created the first time the class is used; get() always returns this
        /// same object.
        /// </summary>
        private static readonly ApplicationExecuter sApplicationExecuter = new ApplicationExecuter();

        public static ApplicationExecuter get()
        {
            return sApplicationExecuter;
        }

        /// <param name="arguments">the connection arguments and the monitor's mode or layout</param>
        public void startPatientMonitor(string arguments)
        {
            // The monitor is looked up under the server application folder, not beside this
            // program. When GetServerAppDirectory finds none it returns "", so only the bare file
            // name is checked, against the current directory.
            Start(Path.Combine(FolderManager.Get().GetServerAppDirectory(), PATIENT_MONITOR_EXE), arguments);
        }

        public bool canStartSimDesigner()
        {
            return File.Exists(ProgramPath(SIMDESIGNER_EXE));
        }

        /// <param name="sessionFile">the session SimDesigner opens; none when empty</param>
        public void startSimDesigner(string sessionFile)
        {
            // The path is quoted so that a session file whose path has spaces reaches SimDesigner
            // as one argument.
            Start(ProgramPath(SIMDESIGNER_EXE), string.IsNullOrEmpty(sessionFile) ? "" : "\"" + sessionFile + "\"");
        }

        public bool canStartSimulationSetupAssistant()
        {
            return File.Exists(ProgramPath(SETUP_ASSISTANT_EXE));
        }

        public void startSimulationSetupAssistant()
        {
            Start(ProgramPath(SETUP_ASSISTANT_EXE), "");
        }

        /// <param name="actionFile">the common learner events file the editor opens; it asks for one when empty</param>
        public void startActionEditor(string actionFile)
        {
            // The editor takes the file as a named argument, e.g. file="C:\My Files\events.xml".
            Start(ProgramPath(ACTION_EDITOR_EXE), string.IsNullOrEmpty(actionFile) ? "" : "file=\"" + actionFile + "\"");
        }

        private static string ProgramPath(string exe)
        {
            return Path.Combine(Application.StartupPath, exe);
        }

        private static void Start(string program, string arguments)
        {
            // A missing program is only logged, so callers never get an exception from starting
            // one.
            if (!File.Exists(program))
            {
                Log.Error("Program not found: {0}", program);
                return;
            }
            try
            {
                // The working directory is set to the program's own folder, so relative paths it
                // opens resolve there and not against this application's folder.
                Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = Path.GetDirectoryName(program) });
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to start {0}", program);
            }
        }
    }
}
