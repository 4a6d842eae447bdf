/*
 * Reads a file's version resource with FileVersionInfo.GetVersionInfo and returns it wrapped in a
 * new FileVersionInfoWrapper.
 */
using System.Diagnostics;

namespace InstructorApplication.Libs.SystemWrappers
{
    public class FileVersionInfoProvider : IFileVersionInfoProvider
    {
        public IFileVersionInfoWrapper GetVersionInfo(string fileName) =>
            new FileVersionInfoWrapper(FileVersionInfo.GetVersionInfo(fileName));
    }
}
