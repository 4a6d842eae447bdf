/*
 * Opens help and About information for the instructor application. Help resolves the documentation
 * viewer's executable from the local machine registry and starts it with a "doc=" argument naming
 * the document. About builds a file URL to a bundled legal page beside the assembly, reads an
 * optional branch name, and hands these to the About window.
 */
using Lleap.Common.Abstractions;
using Microsoft.Win32;
using SapsCommonResources;
using System;
using System.Diagnostics;
using System.IO;
using ElteNoPublic.Tools;
using Zalrevel.ManikinCapabilitiesHelper;
using System.Reflection;

namespace InstructorApplication
{
    internal static class HelpLib
    {
        private static void ShowHelpFile(string helpFile)
        {
            var path = "";

            // Get 'LaunchPath' from 'HKEY_LOCAL_MACHINE\Software\Zalrevel Medical\Zalrevel Documentation Viewer'
            try
            {
                var adminKey = RegistryAccessor.LocalMachine.OpenSubKey("Software\\Zalrevel Medical\\Zalrevel Documentation Viewer");
                // Any exception while reading LaunchPath sends control to the catch, which builds
                // the path from the "Path" value plus the viewer's executable name instead.
                path = ((string)adminKey.GetValue("LaunchPath", null)).ToString();
            }
            catch
            {
                // The fallback is unguarded, so an exception here reaches the caller.
                var adminKey = RegistryAccessor.LocalMachine.OpenSubKey("Software\\Zalrevel Medical\\Zalrevel Documentation Viewer");
                path = Path.Combine(((string)adminKey.GetValue("Path")).ToString(), "DocumentationViewer.exe");
            }

            // Prepare arguments
            string arg = "doc=" + helpFile;

            // Start process
            ProcessStartInfo startInfo = new ProcessStartInfo() { FileName = path, Arguments = arg };
            Process.Start(startInfo);
        }

        public static void ShowHelp()
        {
            ShowHelpFile("LLEAPHelp");
        }

        public static void ShowAbout()
        {
            var skinPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Drops a trailing build folder and its separator, e.g. "C:\App\bin\Debug" loses 6
            // characters to become "C:\App\bin"; "Release" needs 8.
            if (skinPath.EndsWith("Debug"))
                skinPath = skinPath.Substring(0, skinPath.Length - 6);
            else if (skinPath.EndsWith("Release"))
                skinPath = skinPath.Substring(0, skinPath.Length - 8);

            // A missing or empty branch adds no line before the version text.
            string branch = RegistryAccessor.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Uninstall\Zalrevel Instructor Application", "Branch", "") as string;
            var url = @"file://" + skinPath + @"\Resources\Licenses\LegalInfo.html";
            
            // The last argument places the branch, when present, on its own line above the
            // formatted capability and event capability data versions.
            AboutView.ShowWindow(Tools.ProgramName, 
                url, 
                Translator.gettextTranslate("Title_AdditionalVersionInformation", false), 
                (string.IsNullOrEmpty(branch) ? "" : branch + Environment.NewLine)
                + string.Format(Translator.gettextTranslate("AboutCapabiliesVersions_Format", false), ManikinCapabilitiesModel.get().Capabilities.DataVersion, ManikinCapabilitiesModel.get().EventCapabilities.DataVersion));
        }
    }
}
