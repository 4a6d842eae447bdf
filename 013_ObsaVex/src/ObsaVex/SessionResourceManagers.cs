using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using NetClientLib;
using NetDataLib;
using NetParamLibCS;

namespace ObsaVex
{
    /// <summary>
    /// The instructor's own trends and handlers (the user's trend and handler folders): uploaded to the session's
    /// folder on the simulator once connected, so that the session can start them by name.
    /// </summary>
    public class TrendHandlerControllerGUI
    {
        /// <summary>
        /// Built once when the type loads. get ignores its argument, so every caller shares this
        /// one instance.
        /// </summary>
        private static readonly TrendHandlerControllerGUI sInstance = new TrendHandlerControllerGUI();

        /// <param name="hub">the event hub of the application (nothing here is reported to it)</param>
        public static TrendHandlerControllerGUI get(LleapEventHubHandlerService hub)
        {
            return sInstance;
        }

        public void SetupParameters()
        {
            // The trend folder is uploaded first, then the handler folder. A folder that does not
            // exist is skipped, not created, so a user without their own files uploads nothing.
            foreach (string folder in new[] { FolderManager.Get().getLocalUserTrendDirectory(), FolderManager.Get().GetLocalUserHandlerDirectory() })
            {
                if (!Directory.Exists(folder))
                {
                    continue;
                }
                // Directory.GetFiles lists only the top level, so files in subfolders are never
                // uploaded.
                foreach (string file in Directory.GetFiles(folder))
                {
                    // A null or empty result from SendFileToServer counts as a failed upload. It
                    // is logged and the loop goes on, so one failed file does not stop the rest.
                    if (string.IsNullOrEmpty(FolderManager.Get().SendFileToServer(file)))
                    {
                        Log.Error("Failed to upload {0} to the simulator", file);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The list of common learner actions the instructor registers from: the one the simulator names, else the
    /// session's own action file (the user's, edited in the action editor).
    /// </summary>
    public class CommonActionsManager
    {
        private static readonly CommonActionsManager sInstance = new CommonActionsManager();
        private ParameterDocValue<string> mActionsFile;

        /// <param name="hub">the event hub of the application (nothing here is reported to it)</param>
        public static CommonActionsManager get(LleapEventHubHandlerService hub)
        {
            return sInstance;
        }

        public void SetupParameters()
        {
            // The "as" cast gives null when the mirror is not a string document parameter, which
            // is why the check below tests for null.
            mActionsFile = ParameterMaker.sGet().createServerMirrorParameter(
                SessionManager.GetApplicationParameterListName("CL"), "SAPS_CommonActionsFile", ParameterType.Doc) as ParameterDocValue<string>;
            string userActions = SessionManager.get().GetCurrentUserActionPath();
            // The user's file is filled in only when the simulator names no file and that file
            // exists. A value the simulator set is never overwritten.
            if (mActionsFile != null && string.IsNullOrEmpty(mActionsFile.paramValue) && File.Exists(userActions))
            {
                mActionsFile.paramValue = userActions;
            }
        }
    }

    /// <summary>The X-ray pictures of the patient: the index of the installed and the user's pictures that the patient monitor reads.</summary>
    public class XRayManager
    {
        public const string IndexFileName = "XRays.xml";
        private static readonly string[] sPictureExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
        private static readonly XRayManager sInstance = new XRayManager();

        public static XRayManager get()
        {
            return sInstance;
        }

        /// <summary>Writes the index (name and file of each picture, a user's picture before an installed one of the same name) into the user's X-ray folder.</summary>
        public void initXML()
        {
            try
            {
                string userFolder = FolderManager.Get().GetUserXRayDirectory();
                // The user folder is listed first, and GroupBy keeps the first file of each name,
                // ignoring case. So a user's "Chest.png" wins over an installed "chest.jpg". The
                // extension test is case-insensitive through ToLowerInvariant.
                var pictures = new[] { userFolder, FolderManager.Get().GetDefaultXRayDirectory() }
                    .Where(Directory.Exists)
                    .SelectMany(Directory.GetFiles)
                    .Where(f => sPictureExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .GroupBy(f => Path.GetFileNameWithoutExtension(f), StringComparer.OrdinalIgnoreCase)
                    .Select(g => g.First());
                // Created after listing, so a missing user folder only drops out of the list. The
                // index is still written even if no pictures were found.
                Directory.CreateDirectory(userFolder);
                new XDocument(new XElement("XRays", pictures.Select(p =>
                    new XElement("XRay", new XAttribute("name", Path.GetFileNameWithoutExtension(p)), new XAttribute("file", p)))))
                    .Save(Path.Combine(userFolder, IndexFileName));
            }
            catch (Exception e)
            {
                // Any failure is only logged. An error before Save leaves any earlier index as it
                // was.
                Log.Error(e, "Failed to write the X-ray index");
            }
        }
    }

    /// <summary>The PC's wireless access point for the manikin (a Ralink adapter): its settings, read once at start.</summary>
    public static class WLan
    {
        public const string SettingsFileName = "RalinkAPSettings.xml";

        /// <summary>The access point's settings; null where this PC has no Ralink adapter.</summary>
        public static RalinkAPSettingsSubSet Settings { get; private set; }

        /// <summary>Reads the adapter's settings from the registry and keeps a copy in the user data folder (for support).</summary>
        public static void configureWLAN()
        {
            try
            {
                // No driver description means no adapter. Settings then stays as it was and no
                // file is written.
                if (RalinkAPSettingsSubSet.GetDriverDesc() == null)
                {
                    return;
                }
                var settings = new RalinkAPSettingsSubSet();
                settings.ReadSettingsFromRegistry();
                // The folder is created first because XmlWriter.Create cannot open a file in a
                // missing directory.
                Directory.CreateDirectory(FolderManager.Get().GetLocalUserdataDirectory());
                using (var writer = System.Xml.XmlWriter.Create(Path.Combine(FolderManager.Get().GetLocalUserdataDirectory(), SettingsFileName)))
                {
                    settings.ExportCompleteProfile(writer);
                }
                // Set only after the copy is written, so a failure while exporting leaves Settings
                // unset.
                Settings = settings;
            }
            catch (Exception e)
            {
                // Logged at Info level, and start-up carries on without the access point.
                Log.Info(e, "No wireless access point configured");
            }
        }
    }
}
