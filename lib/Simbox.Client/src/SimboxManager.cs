using System;
using System.IO;
using System.IO.Compression;

namespace Simbox.Client
{
    public enum Result
    {
        OK = 0,
        Success = OK,
        SCENARIO_INVALID_VERSION_NUMBER,
        FILE_NOT_FOUND,
        COMMENT_NOT_FOUND,
        NO_LICENSE
    }

    /// <summary>A patient case bought in the SimStore and downloaded to this machine.</summary>
    public class PatientCaseInfo
    {
        public string guid;
    }

    /// <summary>
    /// The SimStore side of scenarios: which files are SimStore scenarios, their comments, and their licences.
    /// A SimStore scenario carries ".sps" or ".SimStore" before its extension ("name.sps.scb"). Its package is a zip
    /// archive whose comment is the entry "comment.xml" (a plain choice: no SimStore file ships with the project).
    /// The licences are the SimStore's: no licence server is reached from here, so no scenario or patient case is
    /// licensed and no patient case is downloaded.
    /// </summary>
    public static class SimboxManager
    {
        private const string CommentEntry = "comment.xml";

        public static bool IsSimStoreScenario(string path)
        {
            string inner = Path.GetExtension(Path.GetFileNameWithoutExtension(path ?? string.Empty));
            return inner.Equals(".sps", StringComparison.OrdinalIgnoreCase) || inner.Equals(".SimStore", StringComparison.OrdinalIgnoreCase);
        }

        public static Result LoadCommentDirect(string path, out string commentXml)
        {
            commentXml = null;
            if (!File.Exists(path))
            {
                return Result.FILE_NOT_FOUND;
            }
            using (ZipArchive archive = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry entry = archive.GetEntry(CommentEntry);
                if (entry == null)
                {
                    return Result.COMMENT_NOT_FOUND;
                }
                using (StreamReader reader = new StreamReader(entry.Open()))
                {
                    commentXml = reader.ReadToEnd();
                }
            }
            return Result.OK;
        }

        /// <summary>No SimStore licence is held: every scenario is refused.</summary>
        public static Result CheckLicense(string file)
        {
            return Result.NO_LICENSE;
        }

        /// <summary>No SimStore licence is held: every patient case is refused.</summary>
        public static bool CheckPatientCaseLicense(string patientId)
        {
            return false;
        }

        /// <summary>Nothing is synced from the SimStore, so no patient case is known.</summary>
        public static PatientCaseInfo GetPatientCase(string guid)
        {
            return null;
        }
    }
}
