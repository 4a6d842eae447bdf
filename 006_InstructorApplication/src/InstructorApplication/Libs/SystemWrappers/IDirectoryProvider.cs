/*
 * Directory existence check and pattern-based file search, with or without a SearchOption.
 */
using System.IO;

namespace InstructorApplication.Libs.SystemWrappers
{
    public interface IDirectoryProvider
    {
        bool Exists(string path);
        string[] GetFiles(string path, string searchPattern, SearchOption searchOption);
        string[] GetFiles(string path, string searchPattern);
    }
}
