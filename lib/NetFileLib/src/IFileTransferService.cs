using System.Runtime.Serialization;
using System.ServiceModel;

namespace NetFileLib.Wcf
{
    /// <summary>A file on the simulator: its name, length and MD5 checksum.</summary>
    [DataContract]
    public class RemoteFileInfo
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public long Length { get; set; }

        [DataMember]
        public byte[] checksum;
    }

    /// <summary>
    /// The simulator's file-transfer service (net.tcp, port 15023). Files go in chunks, so that both ends can
    /// report progress; names are relative to the server's file store.
    /// </summary>
    [ServiceContract(Name = "FileTransferService")]
    public interface IFileTransferService
    {
        /// <returns>One entry per name, null where no such file exists.</returns>
        [OperationContract]
        RemoteFileInfo[] GetFileInformation(string[] aFileNames);

        /// <returns>Up to aCount bytes from aOffset on, fewer at the end of the file; null when there is no such file.</returns>
        [OperationContract]
        byte[] DownloadChunk(string aFileName, long aOffset, int aCount);

        /// <summary>Writes aData at aOffset; a chunk at offset 0 starts the file anew.</summary>
        [OperationContract]
        void UploadChunk(string aFileName, long aOffset, byte[] aData);
    }
}
