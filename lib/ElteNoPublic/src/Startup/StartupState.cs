using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ElteNoPublic.Startup
{
    /// <summary>
    /// What the application was started with, kept across a restart: saved before the program restarts
    /// itself, read back (once) by the next start.
    /// </summary>
    public class StartupState
    {
        /// <summary>The file the state is kept in (in the user's temporary folder).</summary>
        public static readonly string FilePath = Path.Combine(Path.GetTempPath(), "ElteNoStartupState.xml");

        public string[] Arguments { get; set; } = new string[0];

        public DateTime SavedAt { get; set; }

        /// <summary>The saved state when there is one (taken: the file is removed), else the state of this start (its command-line arguments).</summary>
        public static StartupState Load()
        {
            if (File.Exists(FilePath))
            {
                try
                {
                    using (var stream = File.OpenRead(FilePath))
                        return (StartupState)new XmlSerializer(typeof(StartupState)).Deserialize(stream);
                }
                catch (InvalidOperationException)
                {
                    // unreadable: take this start's state
                }
                finally
                {
                    File.Delete(FilePath);
                }
            }
            return new StartupState { Arguments = Environment.GetCommandLineArgs().Skip(1).ToArray() };
        }

        public static void Save(StartupState state)
        {
            state.SavedAt = DateTime.Now;
            using (var stream = File.Create(FilePath))
                new XmlSerializer(typeof(StartupState)).Serialize(stream, state);
        }
    }
}
