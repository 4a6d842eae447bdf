// Stand-in for the simulator's file-transfer service (IFileTransferService): keeps the files clients upload in
// memory, by name, and hands them back in chunks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using NetFileLib.Wcf;

namespace SimulatorServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class FileStore : IFileTransferService
    {
        private readonly Dictionary<string, MemoryStream> mFiles = new Dictionary<string, MemoryStream>(StringComparer.OrdinalIgnoreCase);

        public RemoteFileInfo[] GetFileInformation(string[] aFileNames)
        {
            lock (mFiles)
            {
                return aFileNames.Select(name =>
                {
                    MemoryStream file;
                    if (!mFiles.TryGetValue(name, out file))
                    {
                        return null;
                    }
                    using (var md5 = MD5.Create())
                    {
                        return new RemoteFileInfo { FileName = name, Length = file.Length, checksum = md5.ComputeHash(file.ToArray()) };
                    }
                }).ToArray();
            }
        }

        public byte[] DownloadChunk(string aFileName, long aOffset, int aCount)
        {
            lock (mFiles)
            {
                MemoryStream file;
                if (!mFiles.TryGetValue(aFileName, out file))
                {
                    return null;
                }
                var chunk = new byte[Math.Max(0, Math.Min(aCount, file.Length - aOffset))];
                Array.Copy(file.GetBuffer(), aOffset, chunk, 0, chunk.Length);
                return chunk;
            }
        }

        public void UploadChunk(string aFileName, long aOffset, byte[] aData)
        {
            lock (mFiles)
            {
                MemoryStream file;
                if (aOffset == 0 || !mFiles.TryGetValue(aFileName, out file))
                {
                    file = new MemoryStream();
                    mFiles[aFileName] = file;
                }
                file.Position = aOffset;
                file.Write(aData, 0, aData.Length);
            }
        }
    }
}
