// Stand-in for the Zalrevel Documentation Viewer, the separate program that the editor's and the instructor
// application's Help start as "DocumentationViewer.exe doc=<document>". Run with no argument, it registers itself
// under HKEY_LOCAL_MACHINE\Software\Zalrevel Medical\Zalrevel Documentation Viewer (Path: its folder, LaunchPath:
// the program) as its installer would. Run with doc=<document>, it writes "<document> <process id>" as a line of
// DocumentationViewer.log beside itself and opens a window naming the document; it has no documents to show.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DocumentationViewer
{
    public static class Program
    {
        public const string KeyName = @"Software\Zalrevel Medical\Zalrevel Documentation Viewer";
        public const string LogName = "DocumentationViewer.log";

        [STAThread]
        public static int Main(string[] args)
        {
            string program = typeof(Program).Assembly.Location;
            if (args.Length == 0)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName))
                {
                    key.SetValue("Path", Path.GetDirectoryName(program));
                    key.SetValue("LaunchPath", program);
                }
                Console.WriteLine("Registered " + program + " under HKEY_LOCAL_MACHINE\\" + KeyName);
                return 0;
            }
            string document = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("doc=", StringComparison.OrdinalIgnoreCase))
                    document = arg.Substring(4);
            }
            if (document == null)
            {
                Console.Error.WriteLine("usage: DocumentationViewer [doc=<document>]");
                return 1;
            }
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(program), LogName), document + " " + Process.GetCurrentProcess().Id + Environment.NewLine);

            var form = new Form { Text = "Documentation Viewer - " + document, Width = 480, Height = 200 };
            form.Controls.Add(new Label { Text = "Document: " + document, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Application.Run(form);
            return 0;
        }
    }
}
