using System;
using System.Windows.Forms;

namespace CommonActionEditor
{
    static class Program
    {
        /// <summary>
        /// Starts the editor on the learner event file given as "file=&lt;path&gt;" or as a plain path;
        /// without one, the editor asks for the file.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first argument is passed on; with none, an empty string is passed.
            Application.Run(new CommonActionForm(args.Length > 0 ? args[0] : ""));
        }
    }
}
