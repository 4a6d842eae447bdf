/*
 * Connects a client to the manikin service over WCF and wraps the service contract in one object.
 * ConnectToServer builds either a duplex channel, whose server callbacks land on this object, or a
 * one-way channel for polling. It then registers the client and opens a companion file-transfer
 * client. Most public wrappers route their call through makeRpcCall, which checks the connection
 * flag, the channel state and the server mode pushed in by ServerModeUpdate, applies a timeout,
 * and returns a caller-supplied fallback when the call is skipped or fails. Failures lead to
 * Reconnect, which clears the connection flag and hands recovery to the onReconnect delegate.
 * Received parameter packets go to the shared ClientFacade and refresh the timestamp that lets
 * IsServerConnectionOk skip its round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using NetCommonLib;
using NetDataLib;
using NetDataLib.Client;
using NetFileLib.Wcf.Client;
using NetRpcLib.Wcf.Client;
using System.Configuration;
using System.Media;

namespace NetRpcLib.Wcf.Client
{
    /// <summary>
    /// UseSynchronizationContext = false makes WCF run callbacks on its own threads rather than on
    /// the thread that opened the channel. ConcurrencyMode.Multiple lets several callbacks run at
    /// once, so the callback methods below can run in parallel with each other and with the
    /// caller's RPCs.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    public class SapsManikinProxy : ISapsClientCallback
    {
        /// <summary>
        /// Limit in milliseconds for closing the channel and factory in DisconnectAll. The field is
        /// static, so every instance shares one value, and each constructor call may overwrite it
        /// from the rpcOperationClosingTimeout app setting.
        /// </summary>
        static double mOperationClosingTimeout = 1000;

        /// <summary>
        /// False means a duplex channel with server callbacks; true means a plain channel on a
        /// rewritten http address. Only ConnectToServer reads it, so a change applies from the next
        /// connect.
        /// </summary>
        bool mUsePolling = false;
        /// <summary>
        /// Latest mode pushed by the server through ServerModeUpdate and checked by makeRpcCall
        /// before every call. Until the first update it holds the default value of ServerMode.
        /// </summary>
        ServerMode mStartingMode;
        /// <summary>
        /// Factory that created the current channel, kept so DisconnectAll can close or abort it
        /// after the channel itself.
        /// </summary>
        System.ServiceModel.Channels.IChannelFactory mChannelFactory;
        /// <summary>
        /// Current service channel, typed as the base contract so both the duplex and the polling
        /// variant fit. It is null before a connect and after DisconnectAll, and it doubles as the
        /// lock object that serialises RPCs.
        /// </summary>
        ISapsManikinServiceBase mSapsManikinServiceProxy;
        FileTransferClient mFileTransferClient;

        ClientFacade mClientFacade;
        /// <summary>
        /// Handlers supplied by the owner through the Set...Callback methods; each one may stay
        /// null, and every use below checks for that.
        /// </summary>
        private OnReconnectDelegate onReconnect;
        private OnShutDownDelegate onShutDown;
        private ModifyWindowPropertiesDelegate modifyWindowProperties;
        private ModifyWindowLayoutDelegate modifyWindowLayout;
        /// <summary>
        /// Registration record sent to the server on connect; only ConnectToServer assigns it, and
        /// its ClientId identifies this client in subscription and polling calls.
        /// </summary>
        private ClientInfo mClientInfo;
        /// <summary>
        /// Gate flag read by makeRpcCall: it is set true only at the end of a fully successful
        /// ConnectToServer or after a passed or cancelled IsServerConnectionOk probe, and cleared
        /// by Reconnect and DisconnectAll.
        /// </summary>
        private bool isConnected = false;
        private DateTime lastContactWithServer = DateTime.Now;
        /// <summary>
        /// Time of the last parameter packet, from a callback or a compressed poll;
        /// IsServerConnectionOk treats a recent value as proof that the link works.
        /// </summary>
        private DateTime lastParameterUpdate = DateTime.Now;
        /// <summary>
        /// Time of the last ServerModeUpdate, used by makeRpcCall to give up on a starting mode
        /// that stays set for too long.
        /// </summary>
        private DateTime lastStartingModeUpdate = DateTime.Now;
        public delegate void OnReconnectDelegate();
        public delegate void OnShutDownDelegate(bool restartLLEAP, bool restartPM);
        public delegate void ModifyWindowPropertiesDelegate(
            string aWindowId,
            SetWindowPropertyEnum aVisible,
            SetWindowPropertyEnum aFloating,
            SetWindowPropertyEnum aActive,
            SetWindowPropertyEnum aEnabled,
            SetWindowPropertyEnum aSelected);

        public delegate void ModifyWindowLayoutDelegate(
            string aWindowLayoutXmlFile);

        /// <summary>
        /// ClientFacade.sGet returns the facade that receives all parameter packets. Both timeouts
        /// may be overridden from app settings here; the int setting is read through the double
        /// helper and truncated, so "2500" gives 2500.
        /// </summary>
        public SapsManikinProxy()
        {
            mClientFacade = ClientFacade.sGet();
            mOperationClosingTimeout = GetAppSettingOrDefault("rpcOperationClosingTimeout", mOperationClosingTimeout);
            isConnectionOkIfUpdatedSince = (int)GetAppSettingOrDefault("isConnectionOkIfUpdatedSince", (double)isConnectionOkIfUpdatedSince);
        }

        ~SapsManikinProxy()
        {
        }

        public void SetOnReconnectCallback(OnReconnectDelegate onReconnect)
        {
            this.onReconnect = onReconnect;
        }

        public void SetOnShutDownCallback(OnShutDownDelegate onShutDown)
        {
            this.onShutDown = onShutDown;
        }

        public void SetModifyWindowPropertiesCallback(ModifyWindowPropertiesDelegate modifyWindowProperties)
        {
            this.modifyWindowProperties = modifyWindowProperties;
        }

        public void SetModifyWindowLayoutCallback(ModifyWindowLayoutDelegate modifyWindowLayout)
        {
            this.modifyWindowLayout = modifyWindowLayout;
        }

        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }

        /// <summary>
        /// Only marks the proxy disconnected and passes recovery to the owner; nothing here
        /// rebuilds the channel. Without a delegate the request is only logged, which is also what
        /// happens once ServerModeUpdate has cleared the delegate during shutdown.
        /// </summary>
        public void Reconnect()
        {
            isConnected = false;
            if (onReconnect == null)
            {
                AddDataToLocalLog("OnReconnect delegate is not set");
                return;
            }

            AddDataToLocalLog("Reconnect() executed.");

            onReconnect();
        }

        private static double GetAppSettingOrDefault(string settingName, double defaultValue)
        {
            string value = ConfigurationManager.AppSettings[settingName];
            if (value != null && 0 < value.Length)
            {
                return Convert.ToDouble(value);
            }
            return defaultValue;
        }

        /// <summary>
        /// Convert.ToBoolean accepts "true" or "false" in any letter case; other text such as "1"
        /// throws a FormatException instead of falling back to the default.
        /// </summary>
        private static bool GetAppSettingOrDefault(string settingName, bool defaultValue)
        {
            string value = ConfigurationManager.AppSettings[settingName];
            if (value != null && 0 < value.Length)
            {
                return Convert.ToBoolean(value);
            }
            return defaultValue;
        }

        /// <summary>
        /// String variant: an empty setting counts as missing, so the default is returned for both
        /// cases.
        /// </summary>
        private static string GetAppSettingOrDefault(string settingName, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[settingName];
            if (value != null && 0 < value.Length)
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Per-call RPC timeout in milliseconds. ConnectToServer replaces the initial value from
        /// rpcOperationTimeout, with 20000 as the default, and makeRpcCall also derives its
        /// slow-call warning threshold from it.
        /// </summary>
        private double operationTimeout = 3000;
        private double longOperationTimeout = 30000;
        /// <summary>
        /// Number of registration attempts ConnectToServer makes while the server endpoint is not
        /// found; it is at least 1.
        /// </summary>
        private int mMaxConnectionAttempts = 1;
        /// <summary>
        /// Set by ConnectToServer: true for the duplex channel, false for the polling channel,
        /// which has no callback path.
        /// </summary>
        public bool CanCallback { get; private set; }

        public bool usePolling
        {
            get
            {
                return mUsePolling;
            }

            set
            {
                mUsePolling = value;
            }
        }

        /// <summary>
        /// Write-only setter; zero or negative values fall back to 1, so at least one connection
        /// attempt is always made.
        /// </summary>
        public int nrConnectionAttempts
        {
            set
            {
                if (value > 0)
                    mMaxConnectionAttempts = value;
                else
                    mMaxConnectionAttempts = 1;
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 on failure, but a SecurityException from either connection
        /// is rethrown instead. Any existing connection is torn down first. The service channel is
        /// built and the client registered on a pool thread while the calling thread pumps Windows
        /// messages. Next a FileTransferClient is connected to an address derived from the same
        /// server address, and a failure there tears both down. Only at the end are the content
        /// filter, isConnected and the contact timestamp set, so makeRpcCall skips every call until
        /// the whole sequence has succeeded.
        /// </summary>
        public int ConnectToServer(string aServerRpcAddress, ClientType clientType, string certSubject = "")
        {
            string aManikinServiceAddress;
            if (mUsePolling)
            {
                aManikinServiceAddress = Regex.Replace(aServerRpcAddress, @"\b.*://(?<host>.*):.\d*/(?<preaddress>.*)ManikinService(?<postaddress>.*)\b", "http://${host}:15020/${preaddress}ManikinService${postaddress}");
                CanCallback = false;
            }
            else
            {
                aManikinServiceAddress = aServerRpcAddress;
                CanCallback = true;
            }

            // Dropping any previous channel first means a failed attempt leaves the proxy fully
            // disconnected rather than still attached to an older server.
            DisconnectAll();

            // A null or empty address returns -1 before any timeout is read or any channel is
            // created.
            if (aManikinServiceAddress == null || aManikinServiceAddress.Length == 0)
                return -1;

            // Timeouts are re-read on each connect, and these defaults of 20000 and 30000 ms take
            // the place of the field initialisers.
            operationTimeout = GetAppSettingOrDefault("rpcOperationTimeout", 20000);
            longOperationTimeout = GetAppSettingOrDefault("rpcLongOperationTimeout", 30000);

            try
            {
                Trace.WriteLine("SapsManikinProxy: Connecting to " + aManikinServiceAddress);

                // A malformed address makes the Uri constructor throw here; the general catch
                // below turns that into -1.
                Uri rpcUri = new Uri(aManikinServiceAddress);

                // Shared with the worker lambda through the closure: the worker stores the last
                // exception in ex and sets done in its finally block, and the waiting loop below
                // reads both.
                bool done = false;
                Exception ex = null;
                ThreadPool.QueueUserWorkItem((data) =>
                {
                    try
                    {
                        bool connected = false;
                        int attemptNo = 0;
                        // Example: with nrConnectionAttempts = 3 and a server that is not yet
                        // listening, registration is tried three times with 300 ms pauses, and the
                        // last EndpointNotFoundException is left in ex so the connect returns -1.
                        while (!connected && attemptNo < mMaxConnectionAttempts)
                        {
                            EndpointAddress address;

                            if (!string.IsNullOrEmpty(certSubject))
                            {
                                // This assignment changes the captured certSubject variable
                                // itself, so the FileTransferClient connect further down also
                                // receives the subject without "CN=". The stripped subject becomes
                                // the DNS identity the server certificate must match.
                                certSubject = certSubject.Replace("CN=", "");
                                address = new EndpointAddress(
                                                                new Uri(aManikinServiceAddress),
                                                                new DnsEndpointIdentity(certSubject),
                                                                new AddressHeader[0]);
                            }
                            else
                            {
                                address = new EndpointAddress(aManikinServiceAddress);
                            }

                            // Picks the endpoint configuration by URI scheme, e.g. a "net.tcp"
                            // address uses the configuration named "SapsManikinService_NET.TCP".
                            string config = "SapsManikinService_" + rpcUri.Scheme.ToUpper();
                            if (CanCallback)
                            {
                                // InstanceContext(this) makes this object the target of the
                                // server's callbacks, as declared by ISapsClientCallback.
                                InstanceContext instanceContext = new InstanceContext(this);
                                var factory = new DuplexChannelFactory<ISapsManikinService>(instanceContext, config, address);

                                // The security check applies only to the duplex channel. A failing
                                // check throws SecurityException, which is the one failure
                                // ConnectToServer passes on to its caller instead of returning -1.
                                if (!IsCorrectSettingsForBinding(factory))
                                {
                                    throw new System.Security.SecurityException();
                                }

                                mSapsManikinServiceProxy = factory.CreateChannel(instanceContext, address);
                                mChannelFactory = factory;
                            }
                            else
                            {
                                var factory = new ChannelFactory<ISapsManikinServiceBase>(config, address);
                                mSapsManikinServiceProxy = factory.CreateChannel(address);
                                mChannelFactory = factory;
                            }

                            ((IContextChannel)mSapsManikinServiceProxy).OperationTimeout = TimeSpan.FromMilliseconds(operationTimeout);

                            // The operation timeout is applied to the fresh channel just above.
                            // Registration calls the channel directly rather than the
                            // registerClientInfo wrapper, because makeRpcCall would skip it while
                            // isConnected is still false.
                            mClientInfo = new ClientInfo(clientType);
                            try
                            {
                                mSapsManikinServiceProxy.registerClientInfo(mClientInfo);
                                connected = true;
                                ex = null;
                            }
                            catch (EndpointNotFoundException e)
                            {
                                // Only EndpointNotFoundException is retried. Any other exception
                                // leaves the while loop, goes to the outer catch of the worker and
                                // ends the attempt at once.
                                Trace.WriteLine(string.Format("SapsManikinProxy: Waiting for server to respond {0}; # {1}", e.InnerException, attemptNo));
                                ex = e;
                                Thread.Sleep(300);
                                Application.DoEvents();
                                attemptNo++;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ex = e;
                    }
                    finally
                    {
                        done = true;
                    }
                });
                // The waiting thread sleeps 1 ms at a time and pumps Windows messages, so a UI
                // caller keeps repainting while registration runs or retries.
                while (!done)
                {
                    Thread.Sleep(1);
                    Application.DoEvents();
                }
                // The worker's exception is rethrown on the calling thread so that the two catch
                // blocks below can decide between rethrowing and returning -1.
                if (ex != null)
                {
                    throw ex;
                }
            }
            catch (System.Security.SecurityException se)
            {
                // A security mismatch tears down whatever was built, logs the reason and is passed
                // on to the caller.
                DisconnectAll();
                AddDataToLocalLog("Incorrect security scheme connecting to SapsManikinService: " + se.Message);
                throw se;
            }
            catch (Exception ex)
            {
                // Every other failure, including exhausted retries, leaves the proxy disconnected
                // and returns -1.
                DisconnectAll();
                AddDataToLocalLog("Exception when trying to connect to SapsManikinService: " + ex.Message);
                return -1;
            }


            try
            {
                mFileTransferClient = new FileTransferClient();
                double operationTimeout = GetAppSettingOrDefault("rpcFileOperationTimeout", 160000);
                string uri = Regex.Replace(aServerRpcAddress, @"\b.*://(?<host>.*):.\d*/(?<preaddress>.*)ManikinService(?<postaddress>.*)\b", "net.tcp://${host}:15023/${preaddress}FileTransferService${postaddress}");
                mFileTransferClient.ConnectToServer(uri, TimeSpan.FromMilliseconds(operationTimeout), certSubject);
            }
            catch (System.Security.SecurityException se)
            {
                DisconnectAll();
                AddDataToLocalLog("Incorrect security scheme connecting to FileTransferService: " + se.Message);
                throw se;
            }
            catch (Exception ex)
            {
                DisconnectAll();
                AddDataToLocalLog("Exception when trying to connect to FileTransferService: " + ex.Message);
                return -1;
            }

            // Switches the facade's receive content filter to the value used while connected;
            // DisconnectAll sets a different value.
            mClientFacade.SetReceiveContentFilter(0xC3);

            isConnected = true;
            lastContactWithServer = DateTime.Now;
            return 0;
        }

        /// <summary>
        /// Accepts only a NetTcpBinding with transport security whose endpoint carries a
        /// RiAppCertificateValidationBehavior; a binding of any other type or security mode fails
        /// the check.
        /// </summary>
        private bool IsCorrectSettingsForBinding(ChannelFactory<ISapsManikinService> factory)
        {
            if (!(factory.Endpoint.Binding is NetTcpBinding)) return false;
            if ((factory.Endpoint.Binding as NetTcpBinding).Security.Mode != SecurityMode.Transport) return false;
            if (!factory.Endpoint.EndpointBehaviors.Any(behavior => behavior is RiAppCertificateValidationBehavior)) return false;
            return true;

        }

        /// <summary>
        /// Tears down in a fixed order. First it asks the server to forget this client while
        /// isConnected is still true, since removeClient goes through makeRpcCall, which skips
        /// calls once the flag is cleared. Then it clears the flag and resets the content filter,
        /// closes the channel, then the factory, and last disconnects the file-transfer client. It
        /// can be called repeatedly: each step checks for null, and the fields are nulled
        /// afterwards.
        /// </summary>
        public void DisconnectAll()
        {
            if (mClientInfo != null)
            {
                removeClient(mClientInfo.ClientId);
            }

            isConnected = false;
            mClientFacade.SetReceiveContentFilter(0x01);

            if (mSapsManikinServiceProxy != null)
            {
                IChannel channel = mSapsManikinServiceProxy as IChannel;
                Trace.WriteLine("SapsManikinProxy: Disconnecting.");
                try
                {
                    // A graceful Close is tried only from Opened and within
                    // mOperationClosingTimeout. Any other state, or an exception while closing,
                    // ends in Abort so the channel is released without waiting.
                    if (channel.State == CommunicationState.Opened)
                    {
                        channel.Close(TimeSpan.FromMilliseconds(mOperationClosingTimeout));
                    }
                    else
                    {
                        channel.Abort();
                    }
                }
                catch (Exception)
                {
                    channel.Abort();
                }
            }

            mSapsManikinServiceProxy = null;
            if (mChannelFactory != null)
            {
                try
                {
                    if (mChannelFactory.State == CommunicationState.Opened)
                    {
                        mChannelFactory.Close(TimeSpan.FromMilliseconds(mOperationClosingTimeout));
                    }
                    else
                    {
                        mChannelFactory.Abort();
                    }
                }
                catch (Exception)
                {
                    mChannelFactory.Abort();
                }
            }
            mChannelFactory = null;

            // The file-transfer client is dropped last; a new one is created only by the next
            // ConnectToServer.
            if (mFileTransferClient != null)
            {
                mFileTransferClient.DisconnectAll();
                mFileTransferClient = null;
            }
        }

        // FILE TRANSFER RPC WRAPPERS
        public bool UploadFileAndWait(string localFileName, string remoteFileName)
        {
            // Any exception, including a NullReferenceException when no file-transfer client
            // exists yet, goes to ReportException, which also tears down the RPC connection. The
            // method then returns false.
            try
            {
                return mFileTransferClient.UploadFileAndWait(localFileName, remoteFileName);
            }
            catch (Exception ex)
            {
                ReportException(ex, "UploadFileAndWait");
            }
            return false;
        }

        /// <summary>
        /// Asynchronous variant: only errors raised while starting the transfer are caught here,
        /// and they are reported with the same disconnect as above.
        /// </summary>
        public void UploadFile(string localFileName, string remoteFileName, FileTransferClient.FileTransferCompleteDelegate transferComplete, object data)
        {
            try
            {
                mFileTransferClient.UploadFile(localFileName, remoteFileName, transferComplete, data);
            }
            catch (Exception ex)
            {
                ReportException(ex, "UploadFile");
            }
        }

        public bool DownloadFileAndWait(string remoteFileName, string localFileName)
        {
            try
            {
                // A download served from the local mapping skips the server entirely and counts as
                // success.
                if (CircumventFileDownload(remoteFileName, localFileName))
                {
                    return true;
                }
                return mFileTransferClient.DownloadFileAndWait(remoteFileName, localFileName);
            }
            catch (Exception ex)
            {
                ReportException(ex, "DownloadFileAndWait");
            }
            return false;
        }

        public void DownloadFile(string remoteFileName, string localFileName, FileTransferClient.FileTransferCompleteDelegate transferComplete, object data)
        {
            try
            {
                mFileTransferClient.DownloadFile(remoteFileName, localFileName, transferComplete, data);
            }
            catch (Exception ex)
            {
                ReportException(ex, "DownloadFile");
            }
        }

        /// <summary>
        /// Three states: null means the settings have not been read yet, false means the feature is
        /// off for the rest of this instance's life, and true means the mapping has been parsed.
        /// </summary>
        private bool? circumventFileDownload = null;
        /// <summary>
        /// Serves a download from local disk when the circumventFileDownload setting is true and
        /// circumventFileDownloadMapping lists the remote name. The mapping holds one
        /// "remote=candidate1,candidate2" entry per line. Candidates are tried in order, each first
        /// as given, relative to the current directory, and then relative to the executing
        /// assembly's folder. The first file that exists is copied over localFileName. The method
        /// returns false, so the real download runs, when the feature is off, the name is unmapped
        /// or no candidate exists.
        /// </summary>
        private bool CircumventFileDownload(string remoteFileName, string localFileName)
        {
            string mappedFilename;
            string installationPath;

            if (circumventFileDownload == false)
                return false;

            if (!circumventFileDownload.HasValue)
            {
                circumventFileDownload = GetAppSettingOrDefault("circumventFileDownload", false);
                if (circumventFileDownload == false)
                    return false;

                var filenameMapping = GetAppSettingOrDefault("circumventFileDownloadMapping", "");
                if (filenameMapping.Length == 0)
                {
                    circumventFileDownload = false;
                    return circumventFileDownload.Value;
                }

                // Splitting on both CR and LF with empty entries removed copes with either line
                // ending and skips blank lines.
                foreach (var entry in filenameMapping.Split(new char[] { '\n', '\r' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    // Only the whole entry is trimmed: "a.xml = b.xml" gives the key "a.xml " and
                    // the value " b.xml" with their spaces. "a=b=c" or "a=" does not give two
                    // parts and throws, and DownloadFileAndWait reports that through
                    // ReportException.
                    var keyValue = entry.Trim().Split(new char[] { '=' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (keyValue.Length == 0)
                        continue;
                    if (keyValue.Length != 2)
                        throw new ApplicationException("circumventFileDownloadMapping: error in configuration file");
                    // Dictionary.Add throws an ArgumentException when a remote name appears twice
                    // in the mapping.
                    circumventFileDownloadMapping.Add(keyValue[0], keyValue[1]);
                }
            }

            if (!circumventFileDownloadMapping.TryGetValue(remoteFileName, out mappedFilename))
            {
                return false;
            }

            installationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Example: the value "cache\\a.xml,..\\shared\\a.xml" is tried as "cache\\a.xml" under
            // the working directory, then under the assembly folder, before the second candidate
            // is tried the same two ways.
            foreach (var file in mappedFilename.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (File.Exists(file))
                {
                    File.Copy(file, localFileName, true);
                    return true;
                }
                // GetFullPath resolves ".." segments, so candidates may point outside the
                // installation folder.
                var absoluteFile = Path.GetFullPath(installationPath + Path.DirectorySeparatorChar + file);
                if (File.Exists(absoluteFile))
                {
                    File.Copy(absoluteFile, localFileName, true);
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Remote file name to a comma-separated list of local candidates, filled once by
        /// CircumventFileDownload.
        /// </summary>
        private Dictionary<string, string> circumventFileDownloadMapping = new Dictionary<string, string>();







        /// <summary>
        /// Two steps: the server-side subscription is created first, and a negative result is
        /// returned without touching the facade. Then the facade gets a receive job for the same
        /// URI and job name, and -1 is returned if it creates no job.
        /// </summary>
        public int AddSubscription(string aListeningUri, FormatterType aFormatterType, bool aSendOnChange, int aSendInterval, string aJobName, string aParameterListName, DataPacketDelegate aDataPacketDelegate)
        {
            int res = this.AddSubscription(aListeningUri, (int)aFormatterType, aSendOnChange, aSendInterval, aJobName, aParameterListName);
            if (res < 0) 
                return res;

            DataTransmitJob job = mClientFacade.AddReceiveJob(aListeningUri, aJobName, aDataPacketDelegate, true, aFormatterType);
            if (job == null) return -1;
            // When the job detects lost packets, ResendJob asks the server to resend the whole
            // job.
            job.mNotifyWhenPackageLoss += ResendJob;
            return res;

        }

        /// <summary>
        /// Requires a prior successful ConnectToServer, the only place mClientInfo is set;
        /// otherwise it throws at once instead of returning the -1 fallback.
        /// </summary>
        public int AddSubscription(string aListeningUri, int aFormatterType, bool aSendOnChange, int aSendInterval, string aJobName, string aParameterListName)
        {
            if (mClientInfo == null)
                throw new ApplicationException("Please call registerClientInfo() before calling this function");

            return makeRpcCall(() => -1
                , () => mSapsManikinServiceProxy.AddSubscription(mClientInfo.ClientId, aListeningUri, aFormatterType, aSendOnChange, aSendInterval, aJobName, aParameterListName)
            );
        }


        public int GetAvailableDiskSpacePercentage(char drive)
        {
            return makeRpcCall(() => -1
                , () => mSapsManikinServiceProxy.GetAvailableDiskSpacePercentage(drive)
            );
        }

        /// <summary>
        /// Fetches the list in pages of MaxParameterListEntriesInOneBatch inside one makeRpcCall,
        /// so a failure on any page discards the pages already read and returns null.
        /// </summary>
        public ParameterListEntry[] GetParameterListEntries(string aParameterListName)
        {
            return makeRpcCall(() => null as ParameterListEntry[]
                , () => {
                    var list = new List<ParameterListEntry>();
                    int step = 0;
                    while (true)
                    {
                        var parameters = mSapsManikinServiceProxy.GetParameterListEntries(aParameterListName, step, MaxParameterListEntriesInOneBatch);
                        list.AddRange(parameters);
                        foreach (var parameter in parameters)
                        {
                            Base64Decode(parameter.mData);
                        }

                        // A short page ends the loop. Example: 2500 entries take pages of 1000,
                        // 1000 and 500; exactly 2000 entries need a third call that returns 0
                        // entries before the loop stops.
                        if (parameters.Length < MaxParameterListEntriesInOneBatch)
                            break;
                        step += MaxParameterListEntriesInOneBatch;
                    }
                    return list.ToArray();
                }
            );
        }

        /// <summary>
        /// Bypasses makeRpcCall, so server mode and isConnected are not checked. It takes the same
        /// proxy lock, and any exception is reported as a network error and disconnects under a
        /// lock on this object, returning null.
        /// </summary>
        public AliveData GetServerAliveData()
        {
            if (mSapsManikinServiceProxy == null)
                return null;

            try
            {
                lock (mSapsManikinServiceProxy)
                {
                    return mSapsManikinServiceProxy.GetServerAliveData();
                }
            }
            catch (Exception)
            {
                lock (this)
                {
                    ExceptionHandlingClient.sGet().ReportNetworkException();
                    DisconnectAll();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the text between the first character and the first '&gt;' of the delegate's
        /// method name, e.g. "&lt;GetNewLockId&gt;rest" gives "GetNewLockId". A name with no '&gt;'
        /// makes Substring throw.
        /// </summary>
        private string getNameOfDelegate(System.Delegate d)
        {
            var tmp = d.Method.Name;
            return tmp.Substring(1, tmp.IndexOf(">") - 1);
        }

        /// <summary>
        /// Parameterless factory used both for the real RPC and for the fallback value, so
        /// makeRpcCall can stay generic over the result type.
        /// </summary>
        private delegate T ReturnValueDelegate<T> ();

        /// <summary>
        /// Chooses between operationTimeout and longOperationTimeout for one call in makeRpcCall.
        /// </summary>
        enum TimeoutLength
        {
            Default,
            Long,
        }

        /// <summary>
        /// Central gate for RPCs. returnRpcCall performs the server call, and returnZero supplies
        /// the value handed back whenever the call is skipped or fails, so each wrapper picks its
        /// own failure value (-1, null, false, an empty array). The connection flag, a non-null
        /// proxy and an opened channel are checked in that order. The loop then waits for or gives
        /// up on the server mode, runs the call under the proxy lock and sorts exceptions. Only
        /// InvalidStateRetryException makes the loop run again; every other path returns.
        /// </summary>
        private T makeRpcCall<T>(ReturnValueDelegate<T> returnZero, ReturnValueDelegate<T> returnRpcCall, TimeoutLength timeoutLength = TimeoutLength.Default)
        {
            if (this == null)
            {
                AddDataToLocalLog("<this> was null when calling function '" + getNameOfDelegate(returnRpcCall) + "'");
                return returnZero();
            }
            // No reconnect here: while the flag is cleared, calls are skipped quietly until
            // ConnectToServer or a passed IsServerConnectionOk sets it again.
            if (!isConnected)
            {
                AddDataToLocalLog("Skipped call to '" + getNameOfDelegate(returnRpcCall) + "' because there is no connection yet");
                return returnZero();
            }

            if (mSapsManikinServiceProxy == null)
            {
                AddDataToLocalLog("Connection to server is null when calling '" + getNameOfDelegate(returnRpcCall) + "'. Trying to reconnect.");
                Reconnect();
                return returnZero();
            }

            // A channel that is Faulted, Closed or still Opening fails this test and triggers
            // Reconnect instead of a call attempt.
            if ((mSapsManikinServiceProxy as IChannel).State != CommunicationState.Opened)
            {
                AddDataToLocalLog("Connection to server is not opened when calling '" + getNameOfDelegate(returnRpcCall) + "'. Trying to reconnect");
                Reconnect();
                return returnZero();
            }

            while (true)
            {
                try
                {
                    // Checked again on every pass of the loop, so a shutdown announced while a
                    // retry is pending ends the retries with the fallback.
                    if (mStartingMode == ServerMode.SHUTTING_DOWN_MODE)
                        return returnZero();

                    // In this mode the call is abandoned and, if a shutdown handler is set, it is
                    // invoked with both restart flags true. The mode returns to UNKNOWN only once
                    // more than one second has passed since the last mode update, so each call
                    // within that second triggers the handler again.
                    if (mStartingMode == ServerMode.IGNORE_RPC_STARTING_MODE)
                    {
                        // Workaround for staring mode that wasn't reset when server was killed. Reset after short wait
                        if (DateTime.Now.Subtract(lastStartingModeUpdate) > TimeSpan.FromSeconds(1))
                        {
                            mStartingMode = ServerMode.UNKNOWN_SERVER_MODE;
                        }

                        AddDataToLocalLog("Server busy (ignore_rpc_mode) when calling function '" + getNameOfDelegate(returnRpcCall) + "'. Giving up.");
                        if (onShutDown != null)
                        {
                            AddDataToLocalLog("Restarting PM since server is busy starting new session.");
                            onShutDown(true, true);
                        }
                        break;
                    }

                    // Blocks the calling thread, checking every 500 ms, until ServerModeUpdate
                    // changes the mode or longOperationTimeout milliseconds pass since the last
                    // update. With the default 30000 that is about 60 logged waits.
                    while (mStartingMode == ServerMode.HOLD_RPC_STARTING_MODE)
                    {
                        // Workaround for staring mode that wasn't reset when server was killed. Reset after short wait
                        if (DateTime.Now.Subtract(lastStartingModeUpdate) > TimeSpan.FromMilliseconds(longOperationTimeout))
                        {
                            mStartingMode = ServerMode.UNKNOWN_SERVER_MODE;
                        }
                        AddDataToLocalLog("Server busy (hold_rpc_mode) when calling function '" + getNameOfDelegate(returnRpcCall) + "'. Trying to call again.");
                        Thread.Sleep(500);
                    }
                    // The proxy lock serialises calls from different threads on one channel and
                    // keeps each timeout assignment paired with the call it belongs to;
                    // GetServerAliveData takes the same lock.
                    lock (mSapsManikinServiceProxy)
                    {
                        var timeout = (int)(timeoutLength == TimeoutLength.Default ? operationTimeout : longOperationTimeout);
                        // Example: with operationTimeout 20000, a long call gets a 30000 ms
                        // timeout, but the slow-call warning still fires above 0.33 × 20000 = 6600
                        // ms, because the threshold is derived from operationTimeout in both
                        // cases.
                        var abnormalDuration = 0.33 * operationTimeout;
                        ((IContextChannel)mSapsManikinServiceProxy).OperationTimeout = TimeSpan.FromMilliseconds(timeout);

                        Stopwatch watch = new Stopwatch();
                        watch.Start();
                        T ret = returnRpcCall();
                        watch.Stop();
                        if(watch.ElapsedMilliseconds > abnormalDuration)
                        {
                            AddDataToLocalLog("Calling function '" + getNameOfDelegate(returnRpcCall) + "' took " + watch.ElapsedMilliseconds.ToString() + " msec. This is a sign of a slow network connection or a too busy server.");
                        }
                        // Work done inside the lambda, such as Base64 decoding, runs inside this
                        // lock and counts towards the measured duration; its exceptions reach the
                        // same catch blocks.
                        lastContactWithServer = DateTime.Now;

                        return ret;
                    }
                }
                catch (FaultException<InvalidStateRetryException>)
                {
                    // The server asks for a retry: sleep 500 ms and go around again, re-checking
                    // the server mode each pass. There is no retry limit, so this repeats for as
                    // long as the server answers with this fault.
                    lastContactWithServer = DateTime.Now;
                    AddDataToLocalLog("Server busy (starting session) when calling function '" + getNameOfDelegate(returnRpcCall) + "'. Trying to call again.");
                    Thread.Sleep(500);
                }
                catch (FaultException<InvalidStateForgetException>)
                {
                    // The server answered but dropped the request without asking for a retry. No
                    // reconnect is needed, and the fallback is returned.
                    lastContactWithServer = DateTime.Now;
                    AddDataToLocalLog("Server busy (forgetException) when calling function '" + getNameOfDelegate(returnRpcCall) + "'. Giving up.");
                    break;
                }
                catch (FaultException<UnknownClientException>)
                {
                    // An unknown client id, a timeout and a faulted channel all mean this channel
                    // or registration can no longer be used, so each passes recovery to Reconnect
                    // before the fallback is returned.
                    AddDataToLocalLog("Server doesn't know my client id (restarted?) when calling function '" + getNameOfDelegate(returnRpcCall) + "'. Trying to reconnect.");
                    Reconnect();
                    break;
                }
                catch (TimeoutException)
                {
                    AddDataToLocalLog("Timeout when calling function '" + getNameOfDelegate(returnRpcCall) + "'. Trying to reconnect.");
                    Reconnect();
                    break;
                }
                catch (CommunicationObjectFaultedException cofe)
                {
                    AddDataToLocalLog(cofe.Message + ". When calling '" + getNameOfDelegate(returnRpcCall) + "''. Trying to reconnect.");
                    Reconnect();
                    break;
                }
                catch (Exception e)
                {
                    // Any other exception, including faults with other detail types and errors
                    // thrown by the lambda itself, is logged with its type, stack trace and inner
                    // exception. It yields the fallback without a reconnect.
                    AddDataToLocalLog("makeRpcCall: " + e.GetType() + " when calling '" + getNameOfDelegate(returnRpcCall) + "': " + e.Message);
                    if (e.StackTrace != null)
                        AddDataToLocalLog(e.StackTrace);
                    if (e.InnerException != null)
                        AddDataToLocalLog(e.InnerException.ToString());
                    break;
                }
            }
            // Reached through every break above, so each abandoned call returns the caller's
            // fallback value rather than throwing.
            return returnZero();
        }

        /// <summary>
        /// Set from another code path while IsServerConnectionOk waits, such as a UI handler run by
        /// its message pumping. A set flag stops the failed probe from triggering Reconnect.
        /// </summary>
        private bool cancelConnectionCheck = false;

        public void CancelServerConnectionCheck()
        {
            cancelConnectionCheck = true;
        }

        public void MasterIsQuitting()
        {
            // Void service operations are wrapped in a lambda returning true only because
            // makeRpcCall needs a result type. The bool is discarded, so a skipped or failed call
            // is invisible to the caller, and the same holds for every void wrapper below.
            makeRpcCall(() => false, () =>
            {
                mSapsManikinServiceProxy.MasterIsQuitting();
                return true;
            });
        }

        /// <summary>
        /// Milliseconds of parameter silence tolerated before a real probe is made; the constructor
        /// may replace the default from app settings.
        /// </summary>
        private int isConnectionOkIfUpdatedSince = 1000; // Relax IsServerConnectionOk since we are continously recieving parameters
        /// <summary>
        /// Fails at once, with a Reconnect, when the flag is cleared or ExceptionHandlingClient
        /// reports no connection. It returns true without a server call if a parameter packet
        /// arrived recently. Otherwise it probes the server on a pool thread with operationTimeout
        /// while pumping messages. A failed probe triggers Reconnect unless
        /// CancelServerConnectionCheck was called meanwhile. A passed or cancelled probe sets
        /// isConnected back to true, so a cancelled failure returns false with the flag set.
        /// </summary>
        public bool IsServerConnectionOk()
        {
            if (this == null)
            {
                Reconnect();
                return false;
            }
            if (!isConnected)
            {
                Reconnect();
                return false;
            }
            if (!ExceptionHandlingClient.sGet().IsConnected())
            {
                Reconnect();
                return false;
            }

            // With the default 1000, a packet received 400 ms ago returns true immediately; one
            // received 1500 ms ago forces the probe.
            if (DateTime.Now.Subtract(lastParameterUpdate) < TimeSpan.FromMilliseconds(isConnectionOkIfUpdatedSince))
            {
                return true;
            }

            // Clearing the flag first means wrappers called from handlers that DoEvents runs
            // during the probe get their fallback instead of using the channel at the same time.
            isConnected = false;
            bool ok = false;
            bool done = false;
            cancelConnectionCheck = false;
            ThreadPool.QueueUserWorkItem((data) =>
            {
                try
                {
                    ((IContextChannel)mSapsManikinServiceProxy).OperationTimeout = TimeSpan.FromMilliseconds(operationTimeout);
                    // This call does not go through makeRpcCall, so there is no server-mode
                    // handling or proxy lock. Any exception, including one from a null proxy,
                    // counts as a failed probe.
                    ok = mSapsManikinServiceProxy.IsServerConnectionOk();
                }
                catch (Exception)
                {
                    ok = false;
                }
                finally
                {
                    done = true;
                }
            });
            while (!done)
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }
            // A cancelled check sets isConnected back to true even if the probe failed, and the
            // method still returns the failed result.
            if (!ok && !cancelConnectionCheck)
            {
                Reconnect();
            }
            else
            {
                isConnected = true;
            }
            return ok;
        }

        public void SetServerTime(DateTime utcTime, DateTime localTime, int bias, DayLightInfo standardPeriod, DayLightInfo daylightSavingPeriod)
        {
            makeRpcCall(() => false, () =>
            {
                mSapsManikinServiceProxy.SetServerTime(utcTime, localTime, bias, standardPeriod, daylightSavingPeriod);
                return true;
            });
        }

        /// <summary>
        /// Page size for the paged GetParameterListEntries; a page shorter than this ends the
        /// paging.
        /// </summary>
        private const int MaxParameterListEntriesInOneBatch = 1000;
        /// <summary>
        /// Fetches one page directly; no paging and no Base64 decoding of the entries happen here,
        /// unlike the one-argument overload.
        /// </summary>
        public ParameterListEntry[] GetParameterListEntries(string aParameterListName, int start, int count)
        {
            return makeRpcCall(() => null as ParameterListEntry[]
                , () => mSapsManikinServiceProxy.GetParameterListEntries(aParameterListName, start, count)
            );
        }

        /// <summary>
        /// Values marked with the "b64_" prefix carry binary content. The rest is decoded into
        /// bytes, e.g. "b64_AQI=" stores the bytes 1 and 2. Unprefixed values stay as text, and
        /// invalid Base64 throws a FormatException.
        /// </summary>
        private void Base64Decode(VariantData data)
        {
            if (data.mValue.StartsWith("b64_"))
            {
                data.SetValueBytes(Convert.FromBase64String(data.mValue.Substring(4)));
            }
        }

        public VariantData[] AddParameterToSubscription(string aParameterListName, string aParameterName, int aParameterType, int aChangeBehavior)
        {
            var retVal = makeRpcCall(() => null as VariantData[]
                , () =>
                {
                    var tmp = mSapsManikinServiceProxy.AddParameterToSubscription(aParameterListName, aParameterName, aParameterType, aChangeBehavior);
                    foreach (var data in tmp)
                    {
                        Base64Decode(data);
                    }
                    return tmp;
                }
            );
            // A null result means the call was skipped or failed, because makeRpcCall's fallback
            // is null; it is logged with the parameter and list names.
            if (retVal == null)
            {
                AddDataToLocalLog(string.Format("SapsManikinProxy.AddParameterToSubscription() returned null for parameter '{0}' in list '{1}'", aParameterName, aParameterListName));
            }
            return retVal;
        }

        public VariantData[] AddParametersToSubscription(string aParameterListName, ParamSubscribeInfo[] aParameterList, int aSendBehavior)
        {
            var retVal = makeRpcCall(() => null as VariantData[]
                , () =>
                {
                    var tmp = mSapsManikinServiceProxy.AddParametersToSubscription(aParameterListName, aParameterList, aSendBehavior);
                    foreach (var data in tmp)
                    {
                        Base64Decode(data);
                    }
                    return tmp;
                }
            );
            if (retVal == null)
            {
                AddDataToLocalLog(string.Format("SapsManikinProxy.AddParametersToSubscription() returned null for some parameter in list '{0}'", aParameterListName));
            }
            return retVal;
        }

        public int RemoveSubscription(string aJobName, string aListeningUri)
        {
            return makeRpcCall(() => 0
                , () => mSapsManikinServiceProxy.RemoveSubscription(aJobName, aListeningUri)
            );
        }

        public string GetParameterValue(string aParameterName, int aParameterType)
        {
            return makeRpcCall(() => ""
                , 
                () =>
                {
                    // The server sends values Base64-encoded and they are decoded with
                    // DataSerialization.DefaultEncoding. A malformed response throws inside the
                    // lambda, which makeRpcCall logs before returning "".
                    var tmp = Convert.FromBase64String(mSapsManikinServiceProxy.GetParameterValue(aParameterName, aParameterType));
                    return DataSerialization.DefaultEncoding.GetString(tmp);
                }
            );
        }

        public int SetParameterValue(string aParameterName, int aParameterType, string aParameterValue)
        {
            // The fallback logs the value that could not be set. The empty catch keeps a failing
            // log write from turning a skipped call into an exception for the caller.
            return makeRpcCall(() =>
            {
                try
                {
                    AddDataToLocalLog("Error in SetParameterValue: " + aParameterName + " = " + aParameterValue);
                }
                catch
                {
                }
                return 0;
            }, 
            () => {
                // Mirror of GetParameterValue: the text is encoded with
                // DataSerialization.DefaultEncoding and sent as Base64.
                var tmp = Convert.ToBase64String(DataSerialization.DefaultEncoding.GetBytes(aParameterValue));
                return mSapsManikinServiceProxy.SetParameterValue(aParameterName, aParameterType, tmp);
            }
            );
        }

        /// <summary>
        /// Same encoding and fallback as SetParameterValue; only the server operation differs.
        /// </summary>
        public int SetParameterValueSynchronous(string aParameterName, int aParameterType, string aParameterValue)
        {
            return makeRpcCall(() =>
            {
                try
                {
                    AddDataToLocalLog("Error in SetParameterValueSynchronous: " + aParameterName + " = " + aParameterValue);
                }
                catch
                {
                }
                return 0;
            },
            () => {
                var tmp = Convert.ToBase64String(DataSerialization.DefaultEncoding.GetBytes(aParameterValue));
                return mSapsManikinServiceProxy.SetParameterValueSynchronous(aParameterName, aParameterType, tmp);
            }
            );
        }

        /// <summary>
        /// Returns 0 when the call is skipped or fails.
        /// </summary>
        public int GetNewLockId()
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.GetNewLockId());
        }

        /// <summary>
        /// Also attached as the packet-loss handler of receive jobs in AddSubscription, so the
        /// facade can request a full resend of a job.
        /// </summary>
        public void ResendJob(string aJobName)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.ResendJob(aJobName); return true; });
        }

        public void ResendParameterValue(string aParameterId, int aParameterType)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.ResendParameterValue(aParameterId, aParameterType); return true; });
        }

        /// <summary>
        /// Bypasses makeRpcCall: no server-mode check, no timeout change, no lock and no reconnect.
        /// Any exception is swallowed, and 0 is returned in every case.
        /// </summary>
        public long SetException(ExceptionData exData)
        {
            try
            {
                if (!isConnected)
                    return 0;
                mSapsManikinServiceProxy.SetException(exData);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        public void traceParameter(string aParameterId, int aParameterType, bool traceOn)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.traceParameter(aParameterId, aParameterType, traceOn); return true; });
        }



        public void setReporterName(string aReporterName)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.setReporterName(aReporterName); return true; });
        }

        public void setEventReportingRole(string aRoleName)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.setEventReportingRole(aRoleName); return true; });
        }

        /// <summary>
        /// Per-type caches of profile values keyed by id, filled in one batch from ids listed in
        /// map files; clearProfileCaches empties all three.
        /// </summary>
        private Dictionary<string, bool> profileBoolsMap = new Dictionary<string, bool>();
        private Dictionary<string, int> profileIntsMap = new Dictionary<string, int>();
        private Dictionary<string, double> profileDoublesMap = new Dictionary<string, double>();

        /// <summary>
        /// While the map is empty, reads the id list from the "profileBools" map file and fetches
        /// all values in one RPC. Ids in the map are answered locally, others with an individual
        /// easyGetBool RPC. If the file is missing or the batch fails, the map stays empty and the
        /// file is read again on the next call.
        /// </summary>
        public bool easyGetBool(string aId, string aLocation)
        {
            if (profileBoolsMap.Count == 0)
            {
                var ids = readMapFile("profileBools");
                if (ids.Length > 0)
                {
                    var values = makeRpcCall(() => new bool[] { }, () => mSapsManikinServiceProxy.getProfileBooleans(ids));
                    // Entries are stored only when the server returns exactly one value per id. A
                    // failed batch returns the empty fallback, so nothing is cached: 3 ids and 3
                    // values fill 3 entries, 3 ids and 0 values fill none.
                    if (ids.Length == values.Length)
                    {
                        for (int i = 0; i < ids.Length; i++)
                        {
                            profileBoolsMap[ids[i]] = values[i];
                        }
                    }
                }
            }
            if (profileBoolsMap.ContainsKey(aId))
            {
                return profileBoolsMap[aId];
            }
            // Ids not in the batch list cost one server call each, every time they are requested.
            return makeRpcCall(() => false
                , () => mSapsManikinServiceProxy.easyGetBool(aId, aLocation)
            );
        }

        /// <summary>
        /// Reads ids one per line from OptimizationFolder, then the entry assembly's name, then
        /// fileName. A missing file gives an empty array, and any exception is logged and also
        /// gives an empty array.
        /// </summary>
        private string[] readMapFile(string fileName)
        {
            Log.Info("OptimizationLists: Read map file: " + fileName);
            try
            {
                var output = new List<string>();
                string nameOfRepositoryAssembly = Assembly.GetEntryAssembly().GetName().Name;
                var path = Path.Combine(ClientFacade.OptimizationFolder, nameOfRepositoryAssembly, fileName);
                if (File.Exists(path))
                {
                    using (var reader = new StreamReader(path))
                    {
                        var line = reader.ReadLine();
                        // Reading stops at end of file or at the first empty line, so ids listed
                        // after a blank line are ignored.
                        while (!string.IsNullOrEmpty(line))
                        {
                            output.Add(line);
                            line = reader.ReadLine();
                        }
                    }
                }
                return output.ToArray();
            }
            catch (Exception ex)
            {
                Log.Info("Error reading map file (no assembly?)", ex);
                return new string[] { };
            }
        }

        /// <summary>
        /// Shared loader for easyGetDouble and getProfileDefaultDouble; it follows the same
        /// fill-once, all-or-nothing rules as the bool and int caches.
        /// </summary>
        private void updateProfileDoublesMap()
        {
            if (profileDoublesMap.Count == 0)
            {
                var ids = readMapFile("profileDoubles");
                if (ids.Length > 0)
                {
                    var values = makeRpcCall(() => new double[] { }, () => mSapsManikinServiceProxy.getProfileDoubles(ids));
                    if (ids.Length == values.Length)
                    {
                        for (int i = 0; i < ids.Length; i++)
                        {
                            profileDoublesMap[ids[i]] = values[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same caching scheme as easyGetBool, using the "profileInts" map file and returning 0
        /// when the call fails.
        /// </summary>
        public int easyGetInt(string aId, string aLocation)
        {
            if (profileIntsMap.Count == 0)
            {
                var ids = readMapFile("profileInts");
                if (ids.Length > 0)
                {
                    var values = makeRpcCall(() => new int[] { }, () => mSapsManikinServiceProxy.getProfileIntegers(ids));
                    if (ids.Length == values.Length)
                    {
                        for (int i = 0; i < ids.Length; i++)
                        {
                            profileIntsMap[ids[i]] = values[i];
                        }
                    }
                }
            }
            if (profileIntsMap.ContainsKey(aId))
            {
                return profileIntsMap[aId];
            }
            return makeRpcCall(() => 0
                , () => mSapsManikinServiceProxy.easyGetInt(aId, aLocation)
            );
        }

        public double easyGetDouble(string aId, string aLocation)
        {
            updateProfileDoublesMap();
            if (profileDoublesMap.ContainsKey(aId))
            {
                return profileDoublesMap[aId];
            }
            return makeRpcCall(() => 0.0
                , () => mSapsManikinServiceProxy.easyGetDouble(aId, aLocation)
            );
        }

        public string easyGetGString(string aId, string aLocation)
        {
            return makeRpcCall(() => "", () => mSapsManikinServiceProxy.easyGetGString(aId, aLocation));
        }

        /// <summary>
        /// Answers from the same doubles cache as easyGetDouble, so an id listed in the
        /// profileDoubles map file returns its cached profile value. Only uncached ids reach the
        /// server's getProfileDefaultDouble, with -1.0 as the failure value.
        /// </summary>
        public double getProfileDefaultDouble(string aId)
        {
            updateProfileDoublesMap();
            if (profileDoublesMap.ContainsKey(aId))
            {
                return profileDoublesMap[aId];
            }
            return makeRpcCall(() => -1.0, () => mSapsManikinServiceProxy.getProfileDefaultDouble(aId));
        }

        /// <summary>
        /// The next easyGet call reloads each map file and repeats the batch fetch; cachedPatients
        /// is not affected.
        /// </summary>
        public void clearProfileCaches()
        {
            profileIntsMap.Clear();
            profileDoublesMap.Clear();
            profileBoolsMap.Clear();
        }

        public void prepareForNewSession()
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.prepareForNewSession(); return true; });
        }

        /// <summary>
        /// Uses the long timeout, and its fallback is 1 rather than 0 or -1.
        /// </summary>
        public int startScenario(string aScenarioName, string aUserId, string aProfileName, string aClientMasterId)
        {
            return makeRpcCall(() => 1
                        , () => mSapsManikinServiceProxy.startScenario(aScenarioName, aUserId, aProfileName, aClientMasterId)
                        , TimeoutLength.Long
                    );
        }

        public void restartScenario(string aUserId, string aClientMasterId)
        {
            makeRpcCall(() => false
                        , () => { mSapsManikinServiceProxy.restartScenario(aUserId, aClientMasterId); return true; }
                        , TimeoutLength.Long
                    );
        }

        public void restartPatient(string aClientMasterId)
        {
            makeRpcCall(() => false
                        , () => { mSapsManikinServiceProxy.restartPatient(aClientMasterId); return true; }
                        , TimeoutLength.Long
                    );
        }

        public int switchTheme(string aThemeName)
        {
            return makeRpcCall(() => 1
                        , () => mSapsManikinServiceProxy.switchTheme(aThemeName)
                        , TimeoutLength.Long
                    );
        }

        public void addMediaAction(MediaAction mA, MediaAction.MediaType type)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.addMediaAction(mA, type); return true; });
        }

        public bool updateDelayedMediaAction(MediaActionUpdate mA, MediaAction.MediaType type)
        {
            return makeRpcCall(() => false, () => mSapsManikinServiceProxy.updateDelayedMediaAction(mA, type));
        }

        public void orderVenousBloodTest(int panels, int[] individualLabs)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.orderVenousBloodTest(panels, individualLabs); return true; });
        }

        public MediaAction[] getMedia(MediaAction.MediaType type)
        {
            return makeRpcCall(() => new MediaAction[] { }
                , () => mSapsManikinServiceProxy.getMedia(type)
            );
        }

        public MediaAction[] getMediaDelayed(MediaAction.MediaType type)
        {
            return makeRpcCall(() => new MediaAction[] { }
                , () => mSapsManikinServiceProxy.getMediaDelayed(type)
            );
        }

        public PendingRFID getCurrentRFIDTag()
        {
            return makeRpcCall(() => new PendingRFID()
                , () => mSapsManikinServiceProxy.getCurrentRFIDTag()
            );
        }

        public void setNumericParameter(int numId, int val1, int val2, int val3, int seconds, int trendshape)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.setNumericParameter(numId, val1, val2, val3, seconds, trendshape); return true; }
            );
        }

        public void setECG31(EcgAction aEcgData)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.setECG31(aEcgData); return true; }
            );
        }

        public EcgAction syncECGDataStructs(bool aRunning)
        {
            return makeRpcCall(() => new EcgAction()
                , () => mSapsManikinServiceProxy.syncECGDataStructs(aRunning)
            );
        }

        public void SetWaitEcgData(EcgAction aWaitEcgData)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.SetWaitEcgData(aWaitEcgData); return true; }
            );
        }

        /// <summary>
        /// Patient list cached for the life of this instance; only getPatients assigns it.
        /// </summary>
        PatientDescription[] cachedPatients = new PatientDescription[0];

        public PatientDescription[] getPatients()
        {
            // Only an empty array triggers a fetch. The fallback is also empty, so a failed fetch
            // is retried on the next call, while a non-empty list is reused from then on.
            if (cachedPatients.Length == 0)
            {
                cachedPatients = makeRpcCall(() => new PatientDescription[] { }
                    , () => mSapsManikinServiceProxy.getPatients()
                    , TimeoutLength.Long
                );
            }
            return cachedPatients;
        }

        public void startPatient(string aPatientName, string aProfileName, string aClientMasterId)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.startPatient(aPatientName, aProfileName, aClientMasterId); return true; }
                , TimeoutLength.Long
            );
        }

        public int getSimulationID()
        {
            return makeRpcCall(() => 0
                , () => mSapsManikinServiceProxy.getSimulationID()
            );
        }

        public ModelControlVariable[] getModelControlVariables()
        {
            return makeRpcCall(() => new ModelControlVariable[] { }
                , () => mSapsManikinServiceProxy.getModelControlVariables()
            );
        }


        public DrugAdminInfo[] getDrugAdminInfo()
        {
            return makeRpcCall(() => new DrugAdminInfo[] { }
                , () => mSapsManikinServiceProxy.getDrugAdminInfo()
                , TimeoutLength.Long
            );
        }

        public bool administerDrug(DrugAdministration drugAdmin)
        {
            return makeRpcCall(() => false
                , () => mSapsManikinServiceProxy.administerDrug(drugAdmin)
            );
        }

        public bool endDrugAdministration(int indexKey)
        {
            return makeRpcCall(() => false
                , () => mSapsManikinServiceProxy.endDrugAdministration(indexKey)
            );
        }

        public bool changeDrugAdministration(int indexKey, double newRate, double newCapTotal, bool putOnHold)
        {
            return makeRpcCall(() => false
                , () => mSapsManikinServiceProxy.changeDrugAdministration(indexKey, newRate, newCapTotal, putOnHold)
            );
        }

        public InfusionInfo[] getActiveInfusions()
        {
            return makeRpcCall(() => new InfusionInfo[] { }
                , () => mSapsManikinServiceProxy.getActiveInfusions()
            );
        }

        public NebulizerInfo[] getActiveNebulizers()
        {
            return makeRpcCall(() => new NebulizerInfo[] { }
                , () => mSapsManikinServiceProxy.getActiveNebulizers()
            );
        }

        public DermalInfo[] getActiveDermals()
        {
            return makeRpcCall(() => new DermalInfo[] { }
                , () => mSapsManikinServiceProxy.getActiveDermals()
            );
        }

        public string getEventsViewAsXML()
        {
            return makeRpcCall(() => ""
                , () => mSapsManikinServiceProxy.getEventsViewAsXML()
            );
        }

        public void changeLogElement(int elementId, string newXMLRepresentation)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.changeLogElement(elementId, newXMLRepresentation); return true; }
            );
        }

        public void logComment(string comment, LogArgument[] arguments)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.logComment(comment, arguments); return true; }
            );
        }

        public void registerSessionBookmark()
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.registerSessionBookmark(); return true; }
            );
        }

        public void logInstructorFeedback(string msg, LogArgument[] arguments)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.logInstructorFeedback(msg, arguments); return true; }
            );
        }

        public ProbableEvent[] getProbableEvents()
        {
            return makeRpcCall(() => new ProbableEvent[] { }
                , () => mSapsManikinServiceProxy.getProbableEvents()
            );
        }

        public EventInfo[] getEventInfos(string[] eventIds)

        {
            return makeRpcCall(() => new EventInfo[] { }
                , () => mSapsManikinServiceProxy.getEventInfos(eventIds)
            );
        }

        public EventInfo[] getAllKnownEventInfos()
        {
            return makeRpcCall(() => new EventInfo[] { }
                , () => mSapsManikinServiceProxy.getAllKnownEventInfos()
            );
        }

        public void eventOccurred(EventValue eventWithValues)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.eventOccurred(eventWithValues); return true; }
            );
        }

        public void drugEventOccurred(UnifiedDrugAdministration drugEvent)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.drugEventOccurred(drugEvent); return true; }
            );
        }

        public void compositeEventOccurred(string compositeEventId, EventValue[] eventsWithValues)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.compositeEventOccurred(compositeEventId, eventsWithValues); return true; }
            );
        }

        public void eventChecked(uint key, EventValue eventWithValues)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.eventChecked(key, eventWithValues); return true; }
            );
        }

        public void drugEventChecked(uint key, UnifiedDrugAdministration drugEvent)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.drugEventChecked(key, drugEvent); return true; }
            );
        }

        public void compositeEventChecked(uint key, string compositeEventId, EventValue[] eventsWithValues)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.compositeEventChecked(key, compositeEventId, eventsWithValues); return true; }
            );
        }

        public void compositeEventsChecked(uint key, string compositeEventId, EventKeyAndValues[] eventsWithValues)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.compositeEventsChecked(key, compositeEventId, eventsWithValues); return true; }
            );
        }

        /// <summary>
        /// Returns an empty list rather than null when the call is skipped or fails.
        /// </summary>
        public List<string> getAuscultationPresets(string presetParamId)
        {
            return makeRpcCall(() => new List<string>()
                , () => mSapsManikinServiceProxy.getAuscultationPresets(presetParamId)
            );
        }



        public int getElapsedScenarioTime()
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.getElapsedScenarioTime());
        }

        public int getTrendLength(int trendID)
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.getTrendLength(trendID));
        }

        public int getTrendPlayedLength(int trendID)
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.getTrendPlayedLength(trendID));
        }

        public bool isTrendRunning(int trendID)
        {
            return makeRpcCall(() => false, () => mSapsManikinServiceProxy.isTrendRunning(trendID));
        }

        public void startHandler(string handlerName)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.startHandler(handlerName); return true; });
        }

        public void stopHandler(int handlerId)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.stopHandler(handlerId); return true; });
        }

        public void startTrend(int trendID)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.startTrend(trendID); return true; });
        }

        public void stopTrend(int trendID)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.stopTrend(trendID); return true; });
        }

        public void restartTrend(int trendID)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.restartTrend(trendID); return true; });
        }

        public void pauseTrend(int trendID)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.pauseTrend(trendID); return true; });
        }

        public void resumeTrend(int trendID)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.resumeTrend(trendID); return true; });
        }

        public void pauseAllTrends()
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.pauseAllTrends(); return true; });
        }

        public void resumeAllTrends()
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.resumeAllTrends(); return true; });
        }

        public int addTrendFromClient(string trendNameFullPath)
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.addTrendFromClient(trendNameFullPath));
        }

        /// <summary>
        /// ExecutionMode.UNKNOWN stands for a skipped or failed call.
        /// </summary>
        public ExecutionMode getExecutionMode()
        {
            return makeRpcCall(() => ExecutionMode.UNKNOWN, () => mSapsManikinServiceProxy.getExecutionMode());
        }

        public bool isBleedingSession()
        {
            return makeRpcCall(() => false, () => mSapsManikinServiceProxy.isBleedingSession());
        }

        public string[] getLabReport(string reportType)
        {
            return makeRpcCall(() => new string[] { }, () => mSapsManikinServiceProxy.getLabReport(reportType));
        }

        public bool removeUnprocessedLabReport(string reportId)
        {
            return makeRpcCall(() => false, () => mSapsManikinServiceProxy.removeUnprocessedLabReport(reportId));
        }

        public NamedId[] getRunningTrends()
        {
            return makeRpcCall(() => new NamedId[0], () => mSapsManikinServiceProxy.getRunningTrends());
        }

        public NamedId[] getRunningHandlers()
        {
            return makeRpcCall(() => new NamedId[0], () => mSapsManikinServiceProxy.getRunningHandlers());
        }

        public string[] getMonitorLayoutNames()
        {
            return makeRpcCall(() => new string[0], () => mSapsManikinServiceProxy.getMonitorLayoutNames());
        }

        public void setMonitorLayout(string layoutName)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.setMonitorLayout(layoutName); return true; });
        }


        /// <summary>
        /// Every local log line is prefixed with the class name; ReportTrace does the same for
        /// traces.
        /// </summary>
        private void AddDataToLocalLog(string message)
        {
            ClientWarningManager.get().addDataToLocalLog("SapsManikinProxy: " + message);
        }

        private void ReportTrace(string message)
        {
            ClientWarningManager.get().reportTrace("SapsManikinProxy: " + message);
        }
        /// <summary>
        /// Used by the file-transfer wrappers: it reports a network error, tears down the whole
        /// connection and logs the exception. The lock on this object serialises the disconnect
        /// with the ones in GetServerAliveData and ServerModeUpdate.
        /// </summary>
        private void ReportException(Exception ex, string message)
        {
            if (this == null)
            {
                ClientWarningManager.get().reportException(ex, "SapsManikinProxy: <this> was null: " + message + " - " + ex.Message);
                return;
            }
            lock (this)
            {
                ExceptionHandlingClient.sGet().ReportNetworkException();
                DisconnectAll();
                ClientWarningManager.get().reportException(ex, "SapsManikinProxy: " + message);
            }
        }

        /// <summary>
        /// Server callback; the cast requires the object returned by ExceptionHandlingClient.sGet
        /// to be an ExceptionHandling, otherwise it throws InvalidCastException on the callback
        /// thread.
        /// </summary>
        public void NotifyNewException(ExceptionData exData)
        {
            ((ExceptionHandling)ExceptionHandlingClient.sGet()).ReportReceivedException(exData);
        }

        /// <summary>
        /// Callback that is received but only logged; the value is not processed.
        /// </summary>
        public void NotifyValueHasChanged(string aParameterId, int aParameterType, string aParameterValue)
        {
            AddDataToLocalLog("Callback from server received, but no code prepared to process data!");
        }

        /// <summary>
        /// Duplex push of parameter data, running on a WCF thread. Refreshing both timestamps keeps
        /// IsServerConnectionOk on its shortcut while data flows.
        /// </summary>
        public void ParameterListUpdate(DataPacket aPacket)
        {
            lastContactWithServer = DateTime.Now;
            lastParameterUpdate = DateTime.Now;
            mClientFacade.ProcessReceivedPacket(aPacket);
        }

        /// <summary>
        /// Compressed variants unpack the packet with GetDataPacket and then follow the same path
        /// as ParameterListUpdate.
        /// </summary>
        public void CompressedParameterListUpdate(CompressedDataPacket aPacket)
        {
            lastContactWithServer = DateTime.Now;
            lastParameterUpdate = DateTime.Now;
            mClientFacade.ProcessReceivedPacket(aPacket.GetDataPacket(false));
        }

        public void CompressedParameterListUpdateWithPacketVersion(CompressedDataPacket aPacket, Version aPacketVersion)
        {
            lastContactWithServer = DateTime.Now;
            lastParameterUpdate = DateTime.Now;
            mClientFacade.ProcessReceivedPacket(aPacket.GetDataPacket(false, aPacketVersion));
        }


        /// <summary>
        /// Stores the mode for makeRpcCall. In SHUTTING_DOWN_MODE it also disconnects and then
        /// either calls the shutdown handler with the server's restart flags or kills the current
        /// process.
        /// </summary>
        public void ServerModeUpdate(ServerMode newMode, bool restartLLEAP, bool restartPM)
        {
            mStartingMode = newMode;
            if (mStartingMode == ServerMode.SHUTTING_DOWN_MODE)
            {
                // The delegate is cleared first, so any Reconnect from here on only logs. This
                // covers, for example, removeClient inside DisconnectAll finding a channel that is
                // no longer open. The clearing lasts until SetOnReconnectCallback is called again.
                onReconnect = null;
                lock (this)
                {
                    DisconnectAll();
                }
                // Without a shutdown handler the process is killed immediately, so nothing after
                // this point runs in that case.
                if (onShutDown != null)
                    onShutDown(restartLLEAP, restartPM);
                else
                    Process.GetCurrentProcess().Kill();

            }
            // Stamped for every mode; makeRpcCall measures its IGNORE and HOLD timeouts from this
            // time.
            lastStartingModeUpdate = DateTime.Now;
        }

        /// <summary>
        /// Inbound request from the server, run on a WCF thread; it is ignored when no handler is
        /// registered. ModifyWindowProperties further down is the outbound counterpart.
        /// </summary>
        public void ModifyWindowPropertiesCallback(
            string aWindowId,
            SetWindowPropertyEnum aVisible,
            SetWindowPropertyEnum aFloating,
            SetWindowPropertyEnum aActive,
            SetWindowPropertyEnum aEnabled,
            SetWindowPropertyEnum aSelected)
        {
            if (modifyWindowProperties == null)
                return;

            modifyWindowProperties(aWindowId, aVisible, aFloating, aActive, aEnabled, aSelected);
        }

        /// <summary>
        /// Inbound layout request; ignored when no handler is registered.
        /// </summary>
        public void ModifyWindowLayoutCallback(string aWindowLayoutXmlFile)
        {
            if (modifyWindowLayout == null)
                return;

            modifyWindowLayout(aWindowLayoutXmlFile);

        }

        /// <summary>
        /// Returns null before a successful connect and after DisconnectAll.
        /// </summary>
        public FileTransferClient GetFileTransferClient()
        {
            return mFileTransferClient;
        }

        public string[] getFilesInDirectory(string path, bool recursive, string filter)
        {
            return makeRpcCall(() => new string[] { }, () => mSapsManikinServiceProxy.getFilesInDirectory(path, recursive, filter));
        }

        /// <summary>
        /// Public wrapper that goes through makeRpcCall, so it does nothing until isConnected is
        /// true; ConnectToServer therefore calls the channel directly during registration.
        /// </summary>
        public void registerClientInfo(ClientInfo clientInfo)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.registerClientInfo(clientInfo); return true; });
        }

        /// <summary>
        /// Called by DisconnectAll with the current client id before the connection flag is
        /// cleared.
        /// </summary>
        public void removeClient(string clientId)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.removeClient(clientId); return true; });
        }

        public ClientInfo[] getRegisteredClientInfos()
        {
            return makeRpcCall(() => new ClientInfo[0], () => mSapsManikinServiceProxy.getRegisteredClientInfos());
        }

        public BaseboardPacket[] BaseboardRead()
        {
            return makeRpcCall(() => new BaseboardPacket[0], () => mSapsManikinServiceProxy.BaseboardRead());
        }

        public void BaseboardWrite(byte classId, byte msgId, byte[] data)
        {
            makeRpcCall(() => false, () => {
                mSapsManikinServiceProxy.BaseboardWrite(classId, msgId, data);
                return true;
            });
        }

        public void BaseboardSimulatePackage(byte classId, byte msgId, byte[] data)
        {
            makeRpcCall(() => false, () => {
                mSapsManikinServiceProxy.BaseboardSimulatePackage(classId, msgId, data);
                return true;
            });
        }

        public void BaseboardSetState(UInt32 state, bool enable)
        {
            makeRpcCall(() => false, () => {
                mSapsManikinServiceProxy.BaseboardSetState(state, enable);
                return true;
            });
        }

        /// <summary>
        /// Returns 0 when the call is skipped or fails.
        /// </summary>
        public UInt32 BaseboardGetState()
        {
            return makeRpcCall(() => 0u, () => mSapsManikinServiceProxy.BaseboardGetState());
        }

        public void BaseboardSetReadTimeout(int timeout)
        {
            makeRpcCall(() => false, () => {
                mSapsManikinServiceProxy.BaseboardSetReadTimeout(timeout);
                return true;
            });
        }

        public string GetServerTime()
        {
            return makeRpcCall(() => (null as string), () => mSapsManikinServiceProxy.GetServerTime());
        }

        public string[] GetUserDefinedVariables()
        {
            return makeRpcCall(() => (null as string[]), () => mSapsManikinServiceProxy.GetUserDefinedVariables());
        }

        public string[] GetUserDefinedVariableChoices(string name)
        {
            return makeRpcCall(() => (null as string[]), () => mSapsManikinServiceProxy.GetUserDefinedVariableChoices(name));
        }

        public string GetUserDefinedVariableValue(string name)
        {
            return makeRpcCall(() => (null as string), () => mSapsManikinServiceProxy.GetUserDefinedVariableValue(name));
        }

        public int SetUserDefinedVariableValue(string name, string value)
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.SetUserDefinedVariableValue(name, value));
        }

        public int SetUserDefinedVariableValueTrend(string name, double value, int seconds, int trendshape)
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.SetUserDefinedVariableValueTrend(name, value, seconds, trendshape));
        }
        public int SetUserDefinedVariableSubscription(string name, bool subscribe)
        {
            return makeRpcCall(() => 0, () => mSapsManikinServiceProxy.SetUserDefinedVariableSubscription(name, subscribe));
        }

        /// <summary>
        /// Polling counterpart to the update callbacks; it throws if no connect has created client
        /// info.
        /// </summary>
        public CompressedDataPacket[] GetCompressedParameterListUpdates()
        {
            if (mClientInfo == null)
                throw new ApplicationException("Please call registerClientInfo() before calling this function");
            return makeRpcCall(() => (null as CompressedDataPacket[])
                , () => {
                    var packets = mSapsManikinServiceProxy.GetCompressedParameterListUpdates(mClientInfo.ClientId);
                    // Only a non-null result refreshes the timestamps, so polling keeps
                    // IsServerConnectionOk on its shortcut just as pushed updates do.
                    if (packets != null)
                    {
                        lastContactWithServer = DateTime.Now;
                        lastParameterUpdate = DateTime.Now;
                    }
                    return packets;
                }
            );
        }

        /// <summary>
        /// Unlike the compressed variant, this leaves both timestamps untouched, so polling through
        /// it does not feed IsServerConnectionOk's shortcut.
        /// </summary>
        public DataPacket[] GetParameterListUpdates()
        {
            if (mClientInfo == null)
                throw new ApplicationException("Please call registerClientInfo() before calling this function");
            return makeRpcCall(() => (null as DataPacket[])
                , () => mSapsManikinServiceProxy.GetParameterListUpdates(mClientInfo.ClientId));
        }

        public StateInfo[] GetAvailableStates()
        {
            return makeRpcCall(() => (null as StateInfo[])
                , () => mSapsManikinServiceProxy.GetAvailableStates());
        }

        public void MoveState(int stateIdToMove, int toIndex)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.MoveState(stateIdToMove, toIndex); return true; }
            );
        }

        public void SetActiveState(int stateId, int durationSeconds, string trendCurveEnumName)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.SetActiveState(stateId, durationSeconds, trendCurveEnumName); return true; }
            );
        }

        public void SetWaitingForShocksState(int stateId, int nrShocksNeeded, int shockThreshold)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.SetWaitingForShocksState(stateId, nrShocksNeeded, shockThreshold); return true; }
            );
        }

        /// <summary>
        /// Returns -1 when the call is skipped or fails.
        /// </summary>
        public int CreateState(string newName, string language)
        {
            return makeRpcCall(() => -1
                , () => mSapsManikinServiceProxy.CreateState(newName, language)
            );
        }

        public void DeleteState(int stateId)
        {
            makeRpcCall(() => false, () => { mSapsManikinServiceProxy.DeleteState(stateId); return true; });
        }

        public string CreateScenarioFileFromCurrentStates()
        {
            return makeRpcCall(() => ""
                , () => mSapsManikinServiceProxy.CreateScenarioFileFromCurrentStates()
            );
        }

        public ExtendedStateInfo GetResponsesInState(int stateId)
        {
            return makeRpcCall(() => (null as ExtendedStateInfo)
                , () => mSapsManikinServiceProxy.GetResponsesInState(stateId));
        }

        public void UpdateState(ExtendedStateInfo newStateInfo, string language)
        {
            makeRpcCall(() => false
                , () => { mSapsManikinServiceProxy.UpdateState(newStateInfo, language); return true; }
            );
        }

        public MDNSServiceItemBase[] UpdateMDNSDiscovery(bool listenToMDNS)
        {
            return makeRpcCall(() => (null as MDNSServiceItemBase[])
                , () => mSapsManikinServiceProxy.UpdateMDNSDiscovery(listenToMDNS));
        }

        public string GetBestIP(string[] list)
        {
            return makeRpcCall(() => (null as string)
                , () => mSapsManikinServiceProxy.GetBestIP(list));
        }

        /// <summary>
        /// Both debriefing setters and the release use the long timeout.
        /// </summary>
        public bool SetDebriefingSystem(string address, bool isAVS2Server)
        {
            return makeRpcCall(() => false,
                              () => mSapsManikinServiceProxy.SetDebriefingSystem(address, isAVS2Server),
                              TimeoutLength.Long
                              );
        }

        public DebriefState SetDebriefingSystemVer2(string address, bool isAVS2Server)
        {
            return makeRpcCall(() => (null as DebriefState),
                              () => mSapsManikinServiceProxy.SetDebriefingSystemVer2(address, isAVS2Server),
                              TimeoutLength.Long
                              );
        }

        public bool ReleaseDebriefingSystem(string address)
        {
            return makeRpcCall(() => false
                , () => mSapsManikinServiceProxy.ReleaseDebriefingSystem(address)
                , TimeoutLength.Long);
        }

        public void ReportInstructorDevice(string sessionId, string hostName, string manufacturer, string model, string serialNr, string uuid)
        {
            makeRpcCall(() => false
                , () =>
                {
                    mSapsManikinServiceProxy.ReportInstructorDevice(sessionId, hostName, manufacturer, model, serialNr, uuid);
                    return true;
                });

        }

        public string[] GetSupportedHWFeatures()
        {
            return makeRpcCall(() => (null as string[])
                , () => mSapsManikinServiceProxy.GetSupportedHWFeatures());
        }

        /// <summary>
        /// Outbound request naming a target client; the inbound ModifyWindowPropertiesCallback
        /// above handles the same request when the server sends it to this client.
        /// </summary>
        public void ModifyWindowProperties(string aClientId, string aWindowId, SetWindowPropertyEnum aVisible, SetWindowPropertyEnum aFloating, SetWindowPropertyEnum aActive, SetWindowPropertyEnum aEnabled, SetWindowPropertyEnum aSelected)
        {
            makeRpcCall(() => false
                , () =>
                {
                    mSapsManikinServiceProxy.ModifyWindowProperties(aClientId, aWindowId, aVisible, aFloating, aActive, aEnabled, aSelected);
                    return true;
                });
        }

        public void ModifyWindowLayout(string aClientId, string aWindowLayoutXmlFile)
        {
            makeRpcCall(() => false
                , () =>
                {
                    mSapsManikinServiceProxy.ModifyWindowLayout(aClientId, aWindowLayoutXmlFile);
                    return true;
                });
        }
    }
}
