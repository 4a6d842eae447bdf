/*
 * Exposes the FileVersion and FileDescription of a held FileVersionInfo through
 * IFileVersionInfoWrapper. Each property reads the wrapped object at the moment of access rather
 * than copying values at construction.
 */
using System.Diagnostics;

namespace InstructorApplication.Libs.SystemWrappers
{
    public class FileVersionInfoWrapper : IFileVersionInfoWrapper
    {
        private readonly FileVersionInfo _fileVersionInfo;

        public FileVersionInfoWrapper(FileVersionInfo fileVersionInfo)
        {
            _fileVersionInfo = fileVersionInfo;
        }

        public string FileVersion =>_fileVersionInfo.FileVersion;
        public string FileDescription=>_fileVersionInfo.FileDescription;
    }
}
