using System.IO;
using System.IO.Compression;

/// <summary>Reads and writes the zip packages the applications use (theme packs, debrief files).</summary>
public class zipManager
{
    private static readonly zipManager instance = new zipManager();

    public static zipManager get()
    {
        return instance;
    }

    /// <summary>Zips every file under the folder, keeping the relative paths, into a new archive.</summary>
    public void zipFolder(string folder, string zipFile)
    {
        if (File.Exists(zipFile))
        {
            File.Delete(zipFile);
        }
        ZipFile.CreateFromDirectory(folder, zipFile);
    }

    /// <summary>Replaces the entry named like the file (or adds it) with the file's content.</summary>
    public void replaceFileInZip(string zipFile, string file)
    {
        using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Update))
        {
            string name = Path.GetFileName(file);
            ZipArchiveEntry old = archive.GetEntry(name);
            if (old != null)
            {
                old.Delete();
            }
            archive.CreateEntryFromFile(file, name);
        }
    }

    /// <summary>Extracts the named entry into the folder. The archives are not password protected: a password is not used.</summary>
    public bool getFileFromZipArchive(string zipFile, string entryName, string destinationFolder, string password)
    {
        using (ZipArchive archive = ZipFile.OpenRead(zipFile))
        {
            ZipArchiveEntry entry = archive.GetEntry(entryName);
            if (entry == null)
            {
                return false;
            }
            Directory.CreateDirectory(destinationFolder);
            entry.ExtractToFile(Path.Combine(destinationFolder, Path.GetFileName(entryName)), true);
            return true;
        }
    }
}
