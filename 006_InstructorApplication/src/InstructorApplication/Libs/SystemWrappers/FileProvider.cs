/*
 * Passes file deletion and existence checks straight through to System.IO.File behind the
 * IFileProvider interface.
 */
using System.IO;

namespace InstructorApplication.Libs.SystemWrappers
{
    public class FileProvider : IFileProvider
    {
        public void Delete(string path)
        {
            File.Delete(path);
        }

        public bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
