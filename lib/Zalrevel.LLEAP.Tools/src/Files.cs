using System.IO;

namespace Zalrevel.LLEAP.Tools
{
    public static class Files
    {
        /// <summary>Copies the folder's files and sub folders into the target folder, overwriting files of the same name.
        /// A source folder that does not exist has nothing to copy.</summary>
        public static void CopyDirectory(string source, string target)
        {
            if (!Directory.Exists(source))
            {
                return;
            }
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }
    }
}
