using System.IO;

namespace Simbox
{
    public static class Utils
    {
        /// <summary>Copies the files and sub folders of a folder into another folder, overwriting files of the same name.</summary>
        public static void CopyFilesAndFolders(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyFilesAndFolders(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }
    }
}
