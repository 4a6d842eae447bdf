/*
 * Moves files to and from the simulator over a WCF net.tcp channel in 64 KB chunks.
 * ConnectToServer builds the channel factory and opens a first channel; later calls reach the
 * server through GetChannel under mLock, which reopens the channel when it is no longer open, so
 * transfers and queries run one after another. UploadFile and DownloadFile run the blocking
 * ...AndWait methods on a thread-pool thread and report the outcome to a completion callback, and
 * a progress callback sees the byte count after each chunk.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;
using NetDataLib;

namespace NetFileLib.Wcf.Client
{
    /// <summary>The client of the simulator's file-transfer service.</summary>
    public class FileTransferClient
    {
        public enum TransferDirection
        {
            Upload,
            Download
        }

        public delegate void FileTransferCompleteDelegate(bool aSuccess, object aData);

        public delegate void TransferProgressChangedDelegate(TransferDirection direction, string fileName, long bytes, long length);

        private const int ChunkSize = 64 * 1024;

        private readonly object mLock = new object();
        private ChannelFactory<IFileTransferService> mFactory;
        private IFileTransferService mChannel;
        private TransferProgressChangedDelegate mTransferProgressChanged;

        /// <param name="aCertSubject">The server certificate's subject for a secured connection, or empty.</param>
        public void ConnectToServer(string aUri, TimeSpan aOperationTimeout, string aCertSubject)
        {
            // Closing first lets ConnectToServer be called again to switch servers; a non-empty
            // certificate subject turns on transport security.
            DisconnectAll();
            var secured = !string.IsNullOrEmpty(aCertSubject);
            var binding = new NetTcpBinding(secured ? SecurityMode.Transport : SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                SendTimeout = aOperationTimeout,
                ReceiveTimeout = aOperationTimeout
            };
            EndpointAddress address;
            if (secured)
            {
                binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
                // The expected DNS identity is the subject without its "CN=" prefix, so
                // "CN=simhost" becomes "simhost"; the certificate chain is checked by the
                // behaviour added below.
                address = new EndpointAddress(new Uri(aUri), new DnsEndpointIdentity(aCertSubject.Replace("CN=", "")), new AddressHeader[0]);
            }
            else
            {
                address = new EndpointAddress(aUri);
            }
            lock (mLock)
            {
                mFactory = new ChannelFactory<IFileTransferService>(binding, address);
                if (secured)
                {
                    mFactory.Endpoint.Behaviors.Add(new RiAppCertificateValidationBehavior());
                }
                // Opening a channel here makes a wrong address or a failed handshake throw from
                // ConnectToServer rather than from the first transfer.
                GetChannel();
            }
        }

        public void DisconnectAll()
        {
            lock (mLock)
            {
                // The channel is closed before its factory; Close aborts instead when an object is
                // not open or closing throws.
                Close(mChannel as ICommunicationObject);
                Close(mFactory);
                mChannel = null;
                mFactory = null;
            }
        }

        public void SetTransferProgressCallback(TransferProgressChangedDelegate aTransferProgressChanged)
        {
            // Not guarded by mLock; the callback runs on the transferring thread while mLock is
            // held.
            mTransferProgressChanged = aTransferProgressChanged;
        }

        public RemoteFileInfo[] GetFileInformation(string[] aFileNames)
        {
            lock (mLock)
            {
                return GetChannel().GetFileInformation(aFileNames);
            }
        }

        public bool UploadFileAndWait(string aLocalFileName, string aRemoteFileName)
        {
            var data = File.ReadAllBytes(aLocalFileName);
            lock (mLock)
            {
                long offset = 0;
                // The do-while sends at least one chunk, so an empty file sends an empty chunk at
                // offset 0, which starts the remote file anew. A 150 KB file goes as 64, 64 and 22
                // KB chunks at offsets 0, 65536 and 131072.
                do
                {
                    var chunk = new byte[Math.Min(ChunkSize, data.Length - offset)];
                    Array.Copy(data, offset, chunk, 0, chunk.Length);
                    GetChannel().UploadChunk(aRemoteFileName, offset, chunk);
                    offset += chunk.Length;
                    mTransferProgressChanged?.Invoke(TransferDirection.Upload, aRemoteFileName, offset, data.Length);
                }
                while (offset < data.Length);
            }
            return true;
        }

        /// <returns>False when the server has no such file.</returns>
        public bool DownloadFileAndWait(string aRemoteFileName, string aLocalFileName)
        {
            lock (mLock)
            {
                // One name in, one entry out; a null entry means the server has no such file.
                var info = GetChannel().GetFileInformation(new[] { aRemoteFileName })[0];
                if (info == null)
                {
                    return false;
                }
                // FileMode.Create empties an existing local file, and the file's length doubles as
                // the next download offset.
                using (var file = new FileStream(aLocalFileName, FileMode.Create, FileAccess.Write))
                {
                    while (file.Length < info.Length)
                    {
                        var chunk = GetChannel().DownloadChunk(aRemoteFileName, file.Length, ChunkSize);
                        // A null or empty chunk before the reported length ends with false and
                        // leaves the bytes written so far; a zero-length remote file makes no
                        // request and leaves an empty local file.
                        if (chunk == null || chunk.Length == 0)
                        {
                            return false;
                        }
                        file.Write(chunk, 0, chunk.Length);
                        mTransferProgressChanged?.Invoke(TransferDirection.Download, aRemoteFileName, file.Length, info.Length);
                    }
                }
            }
            return true;
        }

        public void UploadFile(string aLocalFileName, string aRemoteFileName, FileTransferCompleteDelegate aTransferComplete, object aData)
        {
            RunAsync(() => UploadFileAndWait(aLocalFileName, aRemoteFileName), aTransferComplete, aData);
        }

        public void DownloadFile(string aRemoteFileName, string aLocalFileName, FileTransferCompleteDelegate aTransferComplete, object aData)
        {
            RunAsync(() => DownloadFileAndWait(aRemoteFileName, aLocalFileName), aTransferComplete, aData);
        }

        /// <summary>
        /// Exceptions from the transfer go to ClientWarningManager and become false, so the
        /// completion callback still runs, on the pool thread.
        /// </summary>
        private static void RunAsync(Func<bool> aTransfer, FileTransferCompleteDelegate aTransferComplete, object aData)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                bool success;
                try
                {
                    success = aTransfer();
                }
                catch (Exception e)
                {
                    ClientWarningManager.get().reportException(e, "FileTransferClient: transfer failed");
                    success = false;
                }
                aTransferComplete?.Invoke(success, aData);
            });
        }

        /// <summary>The open channel; a new one when the last has failed. Call with mLock held.</summary>
        private IFileTransferService GetChannel()
        {
            if (mFactory == null)
            {
                throw new InvalidOperationException("FileTransferClient is not connected");
            }
            var channel = mChannel as ICommunicationObject;
            // A faulted or closed channel cannot be reused, so it is discarded and a new one is
            // created from the same factory and opened.
            if (channel == null || channel.State != CommunicationState.Opened)
            {
                Close(channel);
                mChannel = mFactory.CreateChannel();
                ((ICommunicationObject)mChannel).Open();
            }
            return mChannel;
        }

        private static void Close(ICommunicationObject aObject)
        {
            if (aObject == null)
            {
                return;
            }
            try
            {
                // Only an opened object is closed; Abort covers every other state and a Close that
                // throws, whose exception is dropped.
                if (aObject.State == CommunicationState.Opened)
                {
                    aObject.Close();
                    return;
                }
            }
            catch (Exception)
            {
            }
            aObject.Abort();
        }
    }
}
