/*
 * Forwards existence checks and file listings to System.IO.Directory behind the IDirectoryProvider
 * interface, with the same arguments and the same exceptions.
 */
using System.IO;

namespace InstructorApplication.Libs.SystemWrappers
{
    public class DirectoryProvider : IDirectoryProvider
    {
        public bool Exists(string path) => Directory.Exists(path);

        public string[] GetFiles(string path, string searchPattern, SearchOption searchOption) =>
            Directory.GetFiles(path, searchPattern, searchOption);

        public string[] GetFiles(string path, string searchPattern) => Directory.GetFiles(path, searchPattern);
    }
}
