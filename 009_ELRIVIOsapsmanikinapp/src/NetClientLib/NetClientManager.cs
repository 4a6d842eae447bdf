/*
 * Keeps one process-wide client object that connects to a simulation server through a proxy and
 * forwards almost every server request to it, turning thrown exceptions into reports and fixed
 * fallback values. A host-name argument routes parameter requests: empty or "server" goes to the
 * proxy, "client" goes to the local ParameterManager, and any other name goes to a component
 * registered with AddComponent. Active subscriptions are tracked as job names of the form
 * "list|formatter" in mJobNameList. stopClient moves their data delegates into mStoredJobs, so
 * that addOldJobs can subscribe them again after a reconnect. When the proxy cannot call back, the
 * event handlers near the end poll compressed updates and hand each packet to its job in the
 * ClientFacade. The usual order is sGet, then startClient, then the other calls, ending with
 * stopClient or terminateClient.
 */
using System;
using System.Collections.Generic;
using NetDataLib;
using NetDataLib.Client;
using NetParamLibCS;
using System.Runtime.InteropServices;
using NetRpcLib;

namespace NetClientLib
{
    /// <summary>
    /// The class is a singleton: its constructor is private, so code outside the class reaches the
    /// instance only through sGet, or installs one with sSet before sGet has created one.
    /// </summary>
    public class NetClientManager : INetClient, IDisposable
    {
        /// <summary>
        /// Runs once, from sGet. It only builds empty collections and takes the facade and
        /// parameter-manager singletons; the server URIs and the proxy stay null until
        /// startClientOrThrow sets them.
        /// </summary>
        private NetClientManager()
        {
            mJobNameList = new List<string>();
            mStoredJobs = new Dictionary<string, DataPacketDelegate>();
            mComponentsList = new SortedList<string, IGenericUserControl>();
            mServerDataUri = null;
            mServerRpcUri = null;
            mServerAliveData = null;
            // XML is only the starting value; startClientOrThrow replaces it with the caller's
            // formatter, and every job name is built from whatever value is current.
            mDataEncodingFormatter = FormatterType.FORMATTER_XML;
            // Both singletons are fetched once and reused by every later call. Subscriptions and
            // parameter writes for the "client" host go through mParameterManager, and job lookups
            // during stop and polling go through mClientFacade.
            mClientFacade = ClientFacade.sGet();
            mParameterManager = ParameterManager.sGet();
            ExceptionHandlingClient eh = ExceptionHandlingClient.sGet();
            eh.ReportNetworkException(); // Report that we are up and running successfully.
            // GC.KeepAlive keeps this instance reachable up to this point, so the collector cannot
            // treat it as dead while a call on it is still running. The same call closes most
            // methods below and changes no state.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 1 when an instance is already installed, and leaves that instance in place.
        /// Returns -1 when the argument is not a NetClientManager, and 0 once the argument becomes
        /// the shared instance. A successful call has to come before the first sGet, because sGet
        /// fills sThis itself.
        /// </summary>
        public static int sSet(INetClient aNetClient)
        {
            if (null != sThis)
            {
                return 1;
            }
            NetClientManager NetClientManagerInstance = aNetClient as NetClientManager;
            if (null == NetClientManagerInstance)
            {
                return -1;
            }
            sThis = NetClientManagerInstance;   // So that we can get a single threaded instance when creating comp data.
            return 0;
        }

        /// <summary>
        /// Creates the instance on first use and returns the same object afterwards. Nothing here
        /// takes a lock, so the check and the assignment are not one atomic step.
        /// </summary>
        public static NetClientManager sGet()
        {
            if (null == sThis)
            {
                sThis = new NetClientManager ();

            }
            return sThis;
        }

        
        void jm ()
        {
        }

        /// <summary>
        /// The MarshalAs U1 attributes marshal each bool as a single byte for callers that use
        /// interop marshalling. This wrapper runs startClientOrThrow and turns any exception into a
        /// network-exception report and a false result, so callers only ever see true or false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool startClient(String aServerTargetIP, String aServerDataTarget, ClientType clientType,
            FormatterType aEncodingFormatter, [MarshalAs(UnmanagedType.U1)]  bool aUsePolling, [MarshalAs(UnmanagedType.U1)] bool reconnecting,
            int nrConnectionAttempts, string serverCertSubject)
        {
           // Exceptions from URI parsing, proxy creation, or the connection itself all end up in
           // the catch below instead of reaching the caller.
           try
            {
                return startClientOrThrow(aServerTargetIP, aServerDataTarget, clientType, aEncodingFormatter, aUsePolling, reconnecting, 
                    nrConnectionAttempts, serverCertSubject);
            }
            catch (Exception e)
            {
                ExceptionHandlingClient eh = ExceptionHandlingClient.sGet();
                eh.ReportNetworkException(); // Report that there is something wrong with it!
                return false;
            }
        }

        /// <summary>
        /// Restarts the connection from scratch. It stops any previous one, optionally resets
        /// parameters, parses the RPC address, connects a new proxy, and fetches the server's alive
        /// data. It records the data target and formatter only after all of that succeeds. It
        /// returns false on a nonzero connect result or on null alive data. Exceptions, such as a
        /// UriFormatException from an address that is not an absolute URI, are left to the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool startClientOrThrow(String aServerRpcAddress, String aServerDataTarget, ClientType clientType, 
            FormatterType aEncodingFormatter, [MarshalAs(UnmanagedType.U1)] bool aUsePolling, [MarshalAs(UnmanagedType.U1)] bool reconnecting,
            int nrConnectionAttempts, string serverCertSubject)
        {
            // stopClient runs first, so the previous subscriptions are removed and their delegates
            // end up in mStoredJobs before anything is reset. It also disconnects and drops the
            // previous proxy.
            stopClient();
            ClientWarningManager.get().addDataToLocalLog("NetClientManager::startClient(" + aServerRpcAddress + ", " + aServerDataTarget + ", " + clientType
                + ", " + aEncodingFormatter + ")");

            // If we are doing a reconnect, the ParameterManager stuff should remain intact.
            if (!reconnecting)
            {
                mParameterManager.initializeParameters();
                // Clearing mStoredJobs on a first start means that addOldJobs has nothing to
                // restore. Only a reconnect keeps the delegates that stopClient has just saved.
                mStoredJobs.Clear();
            }

            // new Uri requires an absolute URI, so a bare host name or IP without a scheme throws
            // here. mServerRpcUri.AbsoluteUri, the normalised form, is what is sent to
            // ConnectToServer.
            mServerRpcUri = new Uri(aServerRpcAddress);
            mSapsManikinProxy = new NetRpcLib.Wcf.Client.SapsManikinProxy();
            if (null == mSapsManikinProxy)
            {
                return false;
            }
            // Polling mode and the attempt count are set on the new proxy before ConnectToServer,
            // because a fresh proxy is built on every start and keeps no earlier settings.
            mSapsManikinProxy.usePolling = aUsePolling;
            mSapsManikinProxy.nrConnectionAttempts = nrConnectionAttempts;
            // Any nonzero result from ConnectToServer counts as failure. The new proxy stays in
            // mSapsManikinProxy, and the data target and formatter keep their earlier values.
            if (0 != mSapsManikinProxy.ConnectToServer(mServerRpcUri.AbsoluteUri, clientType, serverCertSubject))
            {
                    GC.KeepAlive(this);
                    return false;
            }
            AliveData serverAliveData = mSapsManikinProxy.GetServerAliveData();
            // The alive data is stored before the null check, so a null reply also clears the
            // cached value. getServerHostName then asks the proxy again on its next call.
            mServerAliveData = serverAliveData;
            if (null == serverAliveData)
            {
                return false;
            }
            // With an empty or null data target, mServerDataUri stays null. addSubscription then
            // passes a null target to the proxy, and stopClient skips RemoveSubscription for every
            // job.
            mServerDataUri = null;
            if (null != aServerDataTarget && 0 < aServerDataTarget.Length)
            {
                mServerDataUri = new Uri(aServerDataTarget);
            }
            // The formatter only changes on a successful start. After a reconnect with a different
            // formatter, the same list name yields a different job name, for example
            // "Vitals|FORMATTER_XML" becomes "Vitals|" followed by the new formatter name.
            mDataEncodingFormatter = aEncodingFormatter;
            ExceptionHandlingClient eh = ExceptionHandlingClient.sGet();
            // setException is handed to the exception handler here, after the proxy is connected;
            // setException forwards each ExceptionData through that proxy.
            eh.Initialize(setException);
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Tears down the current session without forgetting it. For each job name, it takes the
        /// delegate from the facade's job, removes the server subscription when possible, and saves
        /// the delegate in mStoredJobs. It then clears the job list, disconnects the proxy, removes
        /// the facade connections, and drops the proxy. After this, methods that dereference
        /// mSapsManikinProxy throw inside their own try blocks and report the exception.
        /// </summary>
        public void stopClient()
        {
            ClientWarningManager.get().addDataToLocalLog("NetClientManager::stopClient()");

            foreach (String jobName in mJobNameList)
            {
                // Each job has its own try, so one failed lookup or removal is reported and the
                // loop moves on to the next job name.
                try
                {
                    DataPacketDelegate pckDelegate = null;
                    DataTransmitJob theJob = mClientFacade.GetJob(jobName);
                    if (theJob != null)
                    {
                        pckDelegate = theJob.GetDataPacketDelegate();
                    }

                    // The server subscription is removed only when there is a data target, a
                    // proxy, and a connection according to ExceptionHandlingClient. Otherwise the
                    // server side is left alone, but the delegate below is still saved.
                    if (mServerDataUri != null && mSapsManikinProxy != null && ExceptionHandlingClient.sGet().IsConnected())
                        mSapsManikinProxy.RemoveSubscription(jobName, mServerDataUri.AbsoluteUri);
                    
                    // When a delegate is already stored under this name, the first one is kept. A
                    // job name with no job in the facade, or with a null delegate, is not carried
                    // over to a reconnect.
                    if (theJob != null && pckDelegate != null && !mStoredJobs.ContainsKey (jobName)) // Don't put already stored delegates in list.
                        mStoredJobs.Add(jobName, pckDelegate);
                }
                catch (Exception e)
                {
                    ClientWarningManager.get().reportException(e);
                }
            }

            // The job list is emptied only after the loop, because the loop enumerates it.
            // Clearing it makes subscriptionExists return false and lets addOldJobs resubscribe
            // everything.
            mJobNameList.Clear();
            try
            {
                // Disconnecting and removing facade connections share one try. If DisconnectAll
                // throws, RemoveAllConnections is skipped, but the proxy field below is still
                // cleared.
                if (mSapsManikinProxy != null)
                {
                    mSapsManikinProxy.DisconnectAll();
                }
                mClientFacade.RemoveAllConnections();
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            // Every stop drops the proxy, so callbacks set through the Set...Callback methods have
            // to be registered again on the proxy that the next start creates.
            mSapsManikinProxy = null;
        }

        /// <summary>Ends the client for good: stops it and forgets the jobs kept for a reconnect.</summary>
        public void terminateClient()
        {
            stopClient();
            // This must follow stopClient, because stopClient refills mStoredJobs from the active
            // jobs. Clearing first would leave them stored.
            mStoredJobs.Clear();
        }

        /// <summary>
        /// Resubscribes each stored job that is not already active, always on the server host. It
        /// strips the "|formatter" suffix, because addSubscription appends the current formatter
        /// again. Stored entries are kept, and addSubscription's return value is ignored, so a
        /// failed resubscription is silent apart from that method's own reporting.
        /// </summary>
        public void addOldJobs ()
        {
            foreach (KeyValuePair<String, DataPacketDelegate> pair in mStoredJobs)
            {
                                                // New job
                if (!mJobNameList.Contains (pair.Key))
                {
                    Console.WriteLine("Adding old job: " + pair.Key);
                    String hostName = "server";
                    // removeJobName turns "Vitals|FORMATTER_XML" into "Vitals". addSubscription
                    // then rebuilds "Vitals|" plus mDataEncodingFormatter and adds it to
                    // mJobNameList. This does not change mStoredJobs, so the foreach stays valid.
                    addSubscription(hostName, removeJobName(pair.Key), pair.Value);
                }
            }
            GC.KeepAlive (this);
        }

        /// <summary>
        /// Without a proxy this does nothing, because the null-conditional operator skips the call.
        /// </summary>
        public virtual void MasterIsQuitting()
        {
            mSapsManikinProxy?.MasterIsQuitting();
        }

        /// <summary>
        /// Returns false when there is no proxy. Otherwise it returns whatever the proxy's own
        /// check reports, and no exception handling is added here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool isServerConnectionOk()
        {
            // The field is read once into a local, so the null check and the call use the same
            // proxy even if stopClient clears the field between them.
            NetRpcLib.Wcf.Client.SapsManikinProxy clientProxy = mSapsManikinProxy;
            if (null == clientProxy)
            {
                return false;
            }
            bool result = clientProxy.IsServerConnectionOk();
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Does nothing when there is no proxy. It uses the same single read of the field as
        /// isServerConnectionOk.
        /// </summary>
        public virtual void CancelServerConnectionCheck()
        {
            NetRpcLib.Wcf.Client.SapsManikinProxy clientProxy = mSapsManikinProxy;
            if (null != clientProxy)
            {
                clientProxy.CancelServerConnectionCheck();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the time and daylight-saving data to the proxy unchanged. With no proxy, the call
        /// is silently skipped and no exception is reported.
        /// </summary>
        public virtual void SetServerTime(DateTime utcTime, DateTime localTime, int bias, DayLightInfo standardPeriod, DayLightInfo daylightSavingPeriod)
        {
            NetRpcLib.Wcf.Client.SapsManikinProxy clientProxy = mSapsManikinProxy;
            if (null != clientProxy)
            {
                clientProxy.SetServerTime(utcTime, localTime, bias, standardPeriod, daylightSavingPeriod);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// MarshalAs U2 marshals the drive letter as a two-byte character. With no proxy, the
        /// result is 100, which reads as a completely free disk, and exceptions from the proxy are
        /// not caught.
        /// </summary>
        public virtual int GetAvailableDiskSpacePercentage([MarshalAs(UnmanagedType.U2)] char drive)
        {
            NetRpcLib.Wcf.Client.SapsManikinProxy clientProxy = mSapsManikinProxy;
            if (null != clientProxy)
            {
                int result = clientProxy.GetAvailableDiskSpacePercentage(drive);
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return 100;
        }

        /// <summary>
        /// Builds the job name with the current formatter and looks it up in mJobNameList. A null
        /// list name gives false. Names stored only in mStoredJobs after a stop do not count.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool subscriptionExists(String aParameterListName)
        {
            String jobName = makeJobName(aParameterListName, mDataEncodingFormatter);
            if (null == jobName)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool result = mJobNameList.Contains(jobName);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns only the host part of the RPC URI, without scheme or port. It needs a prior
        /// startClientOrThrow that got as far as parsing the address, because mServerRpcUri is null
        /// before that.
        /// </summary>
        public virtual String getServerAddress()
        {
            String result = mServerRpcUri.Host;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Uses the alive data cached at start. If that was null, it asks the proxy again and
        /// caches the answer. The result is the mSender field of the alive data.
        /// </summary>
        public virtual String getServerHostName()
        {
            if (null == mServerAliveData)
            {
                mServerAliveData = mSapsManikinProxy.GetServerAliveData();
            }
            GC.KeepAlive(this);
            return mServerAliveData.mSender;
        }

        public Uri getServerRpcUri()
        {
            return mServerRpcUri;
        }
        /// <summary>
        /// Returns -1 after any exception, including a missing proxy. Unlike most methods here, it
        /// does not report the exception.
        /// </summary>
        public int getSimulationID()
        {
            try
            {
                int result = mSapsManikinProxy.getSimulationID();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                return -1;
            }
        }

        /// <summary>
        /// Registers a component under a host name that later routes parameter calls to it. A name
        /// that is already registered keeps its first component and ignores the new one. The result
        /// is always 0.
        /// </summary>
        public virtual int AddComponent(String aHostName, IGenericUserControl aComponent)
        {
            if (!mComponentsList.ContainsKey(aHostName))
            {
                mComponentsList.Add(aHostName, aComponent);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Removing a name that is not registered has no effect, and the result is 0 either way.
        /// </summary>
        public virtual int RemoveComponent(String aHostName)
        {
            mComponentsList.Remove(aHostName);
            GC.KeepAlive(this);
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsComponentLoaded(String aHostName)
        {
            bool result = mComponentsList.ContainsKey(aHostName);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// SortedList's Keys is a read-only view in sorted order that reflects later AddComponent
        /// and RemoveComponent calls, not a snapshot.
        /// </summary>
        public virtual IList<String> GetComponentsNameList()
        {
            IList<String> result = mComponentsList.Keys;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// There is no try here, so a proxy exception or a missing proxy reaches the caller.
        /// </summary>
        public virtual NetRpcLib.ParameterListEntry[] getParameterListEntries(String aParameterListName)
        {
            NetRpcLib.ParameterListEntry[] result = mSapsManikinProxy.GetParameterListEntries (aParameterListName);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns -1 for a null list name, 1 if the job name is already active, -3 for an unknown
        /// component host, and -4 after an exception. Otherwise it returns whatever the server
        /// proxy, ParameterManager, or component returns. The job name is recorded before routing,
        /// and only the -3 and exception paths remove it again.
        /// </summary>
        public virtual int addSubscription(String aHostName, String aParameterListName, DataPacketDelegate aDataPacketDelegate)
        {
            String jobName = null;
            try
            {
                jobName = makeJobName(aParameterListName, mDataEncodingFormatter);
                // makeJobName returns null only for a null list name. Otherwise the name always
                // contains "|", so this check guards only against a null list.
                if (null == jobName || 0 >= jobName.Length)
                {
                    return -1;
                }// Already exists
                // The lookup uses the formatter-qualified name. The same list subscribed again
                // under another formatter counts as a new job.
                if (mJobNameList.Contains(jobName))
                {
                    return 1;
                }
                // A new job
                mJobNameList.Add(jobName);

                // A null or empty host name skips this block and goes to the server path below,
                // the same as "server". The comparison uses ToLower, so "Server" and "SERVER" also
                // match.
                if (null != aHostName && 0 != aHostName.Length)
                {
                    String hostName = "server";
                    if (!aHostName.ToLower().Equals(hostName))
                    {
                        if (0 < aHostName.Length)
                        {
                            hostName = "client";
                            if (aHostName.ToLower().Equals(hostName))
                            {
                                // Subscriptions for the "client" host go to the local
                                // ParameterManager. The job name stays in mJobNameList, so
                                // stopClient, resendAllParameters, and processBufferedData iterate
                                // over it too.
                                int result = mParameterManager.AddComponentParameterList(aParameterListName);
                                GC.KeepAlive(this);
                                return result;
                            }
                        }
                        IGenericUserControl component = null;
                        // Any host other than "server" and "client" must have been registered
                        // through AddComponent. An unregistered name undoes the list entry made
                        // above and returns -3.
                        if (!mComponentsList.TryGetValue(aHostName, out component))
                        {
                            mJobNameList.Remove(jobName);
                            return -3;
                        }
                        int res = component.AddSubscription(aParameterListName);
                        GC.KeepAlive(this);
                        return res;
                    }
                }

                // When no data target was given at start, the server is asked to subscribe with a
                // null target.
                String dataTarget = null;
                if (null != mServerDataUri)
                {
                    dataTarget = mServerDataUri.AbsoluteUri;
                }
                // The proxy receives the data target, the current formatter, the job name, and the
                // delegate that will receive the packets. This delegate is what stopClient later
                // retrieves from the facade job and stores for addOldJobs.
                int result2 = mSapsManikinProxy.AddSubscription(dataTarget, mDataEncodingFormatter, true, -1, jobName, aParameterListName, aDataPacketDelegate);
                GC.KeepAlive(this);
                return result2;
            }
            catch (Exception e)
            {
                // After an exception, the job name is removed again so that a later retry is not
                // rejected with 1 as a duplicate.
                ClientWarningManager.get().reportException(e);
                if (null != jobName)
                {
                    mJobNameList.Remove(jobName);
                }
            }
            GC.KeepAlive(this);
            return -4;
        }

        /// <summary>
        /// Only a null, empty, or "server" host reaches the proxy. Any other host gives null, and
        /// so do exceptions, so null covers both a refused host and a failure.
        /// </summary>
        public virtual VariantData[] addServerParameterToSubscription(String aHostName, String aParameterListName, String aParameterName,
            int aParameterType, int aSendBehavior)
        {
            try
            {
                if (null != aHostName && 0 != aHostName.Length)
                {
                    String hostName = "server";
                    if (!aHostName.ToLower().Equals(hostName))
                    {
                        return null;
                    }
                }
                NetRpcLib.VariantData[] result = mSapsManikinProxy.AddParameterToSubscription(aParameterListName, aParameterName, aParameterType, aSendBehavior);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// This method has no host argument and always goes to the server proxy. It adds several
        /// parameters in one call, using one send behaviour for all of them.
        /// </summary>
        public virtual VariantData[] addServerParametersToSubscription(String aParameterListName, ParamSubscribeInfo[] aParameterList, int aSendBehavior)
        {
            try
            {
                VariantData[] result = mSapsManikinProxy.AddParametersToSubscription(aParameterListName, aParameterList, aSendBehavior);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Routes to the ParameterManager for "client" and otherwise to a registered component.
        /// There is no "server" branch, so "server" is looked up as a component name. A null host
        /// throws on .Length inside the try and gives null after a report.
        /// </summary>
        public virtual VariantData[] addLocalParameterToSubscription(String aHostName, String aParameterListName, String aParameterName, 
            int aParameterType, ByteArrayIndexDelegate aByteArrayIndexDelegate)
        {
            try
            {
                if (0 < aHostName.Length)
                {
                    String hostName = "client";
                    if (aHostName.ToLower().Equals(hostName))
                    {
                        NetRpcLib.VariantData[] result = mParameterManager.AddParameterListParameter(aParameterListName, aParameterName, (ParameterType)aParameterType, aByteArrayIndexDelegate);
                        // A null result from the ParameterManager is passed on as null, the same
                        // as a non-null result.
                        if (null == result)
                        {
                            return null;
                        }
                        return result;
                    }
                }
                // Component lookup is reached both for non-empty hosts other than "client" and for
                // an empty host name. The empty name is also looked up as a component key.
                IGenericUserControl component = null;
                if (!mComponentsList.TryGetValue(aHostName, out component))
                {
                    return null;
                }
                NetRpcLib.VariantData[] result2 = component.AddLocalParameterToSubscription(aParameterListName, aParameterName,
                    aParameterType, aByteArrayIndexDelegate);
                GC.KeepAlive(this);
                return result2;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Uses the same three-way host routing as addSubscription. It returns the value as a
        /// string, and gives null for an unknown component or after a reported exception.
        /// </summary>
        public virtual String getParameterValue(String aHostName, String aParameterName, int aParameterType)
        {
            try
            {
                if (null != aHostName && 0 != aHostName.Length)
                {
                    String hostName = "server";
                    if (!aHostName.ToLower().Equals(hostName))
                    {
                        if (0 < aHostName.Length)
                        {
                            hostName = "client";
                            if (aHostName.ToLower().Equals(hostName))
                            {
                                String result = mParameterManager.GetParameterValue(aParameterName, (ParameterType)aParameterType);
                                GC.KeepAlive(this);
                                return result;
                            }
                        }
                        IGenericUserControl component = null;
                        if (!mComponentsList.TryGetValue(aHostName, out component))
                        {
                            return null;
                        }
                        String result2 = component.GetParameterValue(aParameterName, aParameterType);
                        GC.KeepAlive(this);
                        return result2;
                    }
                }
                String result3 = mSapsManikinProxy.GetParameterValue(aParameterName, aParameterType);
                GC.KeepAlive(this);
                return result3;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Uses the same routing as getParameterValue. An unknown component gives -2, and a
        /// reported exception gives 0. Otherwise the result is whatever the target returns.
        /// </summary>
        public virtual int setParameterValue(String aHostName, String aParameterName, int aParameterType, String aParameterValue)
        {
            try
            {
                if (null != aHostName && 0 != aHostName.Length)
                {
                    String hostName = "server";
                    if (!aHostName.ToLower().Equals(hostName))
                    {
                        if (0 < aHostName.Length)
                        {
                            hostName = "client";
                            if (aHostName.ToLower().Equals(hostName))
                            {
                                int result = mParameterManager.SetParameterValue(aParameterName, (ParameterType)aParameterType, aParameterValue);
                                GC.KeepAlive(this);
                                return result;
                            }
                        }
                        IGenericUserControl component = null;
                        if (!mComponentsList.TryGetValue(aHostName, out component))
                        {
                            return -2;
                        }
                        int result2  = component.SetParameterValue(aParameterName, aParameterType, aParameterValue);
                        GC.KeepAlive(this);
                        return result2;
                    }
                }
                int result3 = mSapsManikinProxy.SetParameterValue(aParameterName, aParameterType, aParameterValue);
                GC.KeepAlive(this);
                return result3;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Matches setParameterValue except on the server path, which calls
        /// SetParameterValueSynchronous. Client and component hosts use the same SetParameterValue
        /// calls as the non-synchronous version.
        /// </summary>
        public virtual int setParameterValueSynchronous(String aHostName, String aParameterName, int aParameterType, String aParameterValue)
        {
            try
            {
                if (null != aHostName && 0 != aHostName.Length)
                {
                    String hostName = "server";
                    if (!aHostName.ToLower().Equals(hostName))
                    {
                        if (0 < aHostName.Length)
                        {
                            hostName = "client";
                            if (aHostName.ToLower().Equals(hostName))
                            {
                                int result = mParameterManager.SetParameterValue(aParameterName, (ParameterType)aParameterType, aParameterValue);
                                GC.KeepAlive(this);
                                return result;
                            }
                        }
                        IGenericUserControl component = null;
                        if (!mComponentsList.TryGetValue(aHostName, out component))
                        {
                            return -2;
                        }
                        int result2 = component.SetParameterValue(aParameterName, aParameterType, aParameterValue);
                        GC.KeepAlive(this);
                        return result2;
                    }
                }
                int result3 = mSapsManikinProxy.SetParameterValueSynchronous(aParameterName, aParameterType, aParameterValue);
                GC.KeepAlive(this);
                return result3;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Uses the same host routing but returns nothing. A write to an unknown component host is
        /// silently skipped, and exceptions are only reported.
        /// </summary>
        public virtual void resendParameterValue(String aHostName, String aParameterName, int aParameterType)
        {
            try
            {
                if (null != aHostName && 0 != aHostName.Length)
                {
                    String hostName = "server";
                    if (!aHostName.ToLower().Equals(hostName))
                    {
                        if (0 < aHostName.Length)
                        {
                            hostName = "client";
                            if (aHostName.ToLower().Equals(hostName))
                            {
                                mParameterManager.ResendParameterValue(aParameterName, (ParameterType)aParameterType);
                                return;
                            }
                        }
                        IGenericUserControl component = null;
                        if (mComponentsList.TryGetValue(aHostName, out component))
                        {
                            component.ResendParameterValue(aParameterName, aParameterType);
                        }
                        return;
                    }
                }
                mSapsManikinProxy.ResendParameterValue(aParameterName, aParameterType);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Resends every active job through resendJob, in list order. resendJob already catches its
        /// own exceptions, and the catch here covers anything else thrown inside the loop.
        /// </summary>
        public virtual void resendAllParameters()
        {
            foreach (String jobName in mJobNameList)
            {
                try
                {
                    resendJob(jobName);
                }
                catch (Exception e)
                {
                    ClientWarningManager.get().reportException(e);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the job name to the local log before the proxy call, so the log entry exists even
        /// when the resend fails.
        /// </summary>
        public virtual void resendJob(String aJobName)
        {
            ClientWarningManager.get().addDataToLocalLog("NetClientManager::resendJob(" + aJobName + ")");
            try
            {
                mSapsManikinProxy.ResendJob(aJobName);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Registered with the exception handler in startClientOrThrow. Its result comes from the
        /// proxy, or is -1 when forwarding fails, for example when the proxy is gone after
        /// stopClient.
        /// </summary>
        public virtual long setException(NetCommonLib.ExceptionData aException)
        {
            try
            {
                long result = mSapsManikinProxy.SetException(aException);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1;
        }

        /// <summary>
        /// Returns 0 when the proxy call fails, so callers cannot tell that case apart from a lock
        /// id of 0 returned by the server.
        /// </summary>
        public virtual int getNewLockId()
        {
            try
            {
                int result = mSapsManikinProxy.GetNewLockId();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Switches server-side tracing of one parameter on or off. Failures are only reported.
        /// </summary>
        public virtual void traceParameter(String aParameterName, int aParameterType, [MarshalAs(UnmanagedType.U1)] bool traceOn)
        {
            try
            {
                mSapsManikinProxy.traceParameter(aParameterName, aParameterType, traceOn);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Starts a transfer through the proxy. The delegate and the data object are passed on for
        /// the completion notice. An exception thrown while starting the transfer is reported here
        /// and does not reach transferComplete from this method.
        /// </summary>
        public virtual void uploadFile(String localFileName, String remoteFileName, NetFileLib.Wcf.Client.FileTransferClient.FileTransferCompleteDelegate transferComplete, Object data)
        {
            try
            {
                mSapsManikinProxy.UploadFile(localFileName, remoteFileName, transferComplete, data);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Uses the same pattern as uploadFile in the other direction: the remote name comes first
        /// and the local name second.
        /// </summary>
        public virtual void downloadFile(String remoteFileName, String localFileName, NetFileLib.Wcf.Client.FileTransferClient.FileTransferCompleteDelegate transferComplete, Object data)
        {
            try
            {
                mSapsManikinProxy.DownloadFile(remoteFileName, localFileName, transferComplete, data);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Blocks until the proxy says the upload has finished. It returns false both for a failed
        /// transfer and for a reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool uploadFileAndWait(String localFileName, String remoteFileName)
        {
            try
            {
                bool result = mSapsManikinProxy.UploadFileAndWait(localFileName, remoteFileName);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// The proxy's answer is returned directly from inside the try. Only the exception path
        /// reaches the KeepAlive call and the false result below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool downloadFileAndWait(String remoteFileName, String localFileName)
        {
            try
            {
                return mSapsManikinProxy.DownloadFileAndWait(remoteFileName, localFileName);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Does nothing without a proxy or with a null delegate. Like the other callback setters,
        /// it binds to the current proxy only, so it has to be called again after each start.
        /// </summary>
        public void SetTransferProgressCallback(NetFileLib.Wcf.Client.FileTransferClient.TransferProgressChangedDelegate TransferProgressChanged)
        {
            if(mSapsManikinProxy != null && TransferProgressChanged != null)
            {
                mSapsManikinProxy.GetFileTransferClient().SetTransferProgressCallback(TransferProgressChanged);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Not wrapped in a try, so exceptions from the file transfer client, or a missing proxy,
        /// reach the caller.
        /// </summary>
        public NetFileLib.Wcf.RemoteFileInfo[] GetFileInformation(string[] files)
        {
            NetFileLib.Wcf.RemoteFileInfo[] res = mSapsManikinProxy.GetFileTransferClient().GetFileInformation(files);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Passes the reporter name to the proxy. Failures are only reported.
        /// </summary>
        public virtual void setReporterName(String aReporterName)
        {
            try
            {
                mSapsManikinProxy.setReporterName(aReporterName);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the event-reporting role name to the proxy. It uses the same report-and-continue
        /// handling as setReporterName.
        /// </summary>
        public virtual void setEventReportingRole(String aRoleName)
        {
            try
            {
                mSapsManikinProxy.setEventReportingRole(aRoleName);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The easyGet family reads a value by id and location through the proxy. On failure each
        /// one reports the exception and returns its type's neutral value: false here, 0 for int,
        /// 0.0 for double, and null for string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool easyGetBool(String aid, String alocation)
        {
            try
            {
                bool result = mSapsManikinProxy.easyGetBool(aid, alocation);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        public virtual int easyGetInt(String aid, String alocation)
        {
            try
            {
                int result = mSapsManikinProxy.easyGetInt(aid, alocation);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        public virtual double easyGetDouble(string aid, string alocation)
        {
            try
            {
                double result = mSapsManikinProxy.easyGetDouble(aid, alocation);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0.0;
        }

        public virtual String easyGetGString(String aid, String alocation)
        {
            try
            {
                String result = mSapsManikinProxy.easyGetGString(aid, alocation);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns -1.0 on failure instead of 0.0, which separates a failed read from a real
        /// default of zero unless the profile itself holds -1.0.
        /// </summary>
        public virtual double getProfileDefaultDouble(String aid)
        {
            try
            {
                double result = mSapsManikinProxy.getProfileDefaultDouble(aid);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1.0;
        }

        /// <summary>
        /// Unlike the methods around it, this one swallows any exception without reporting it. The
        /// caller gets no sign that the proxy call failed.
        /// </summary>
        public virtual void prepareForNewSession()
        {
            try
            {
                mSapsManikinProxy.prepareForNewSession();
            }
            catch (Exception e)
            {
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The call and its arguments go to the trace log before the proxy is contacted. The result
        /// is the proxy's, or 1 after a reported exception.
        /// </summary>
        public virtual int startScenario(String aScenarioName, String aUserId, String aProfileName, String aClientMasterId)
        {
            ClientWarningManager.get().reportTrace("NetClientManager::startScenario(" + aScenarioName + ", " + aUserId + ", " + 
                aProfileName + ", " + aClientMasterId + ")");
            try
            {
                int result = mSapsManikinProxy.startScenario(aScenarioName, aUserId, aProfileName, aClientMasterId);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);        
            }
            GC.KeepAlive(this);
            return 1;
        }

        /// <summary>
        /// Traces the request, then forwards it to the proxy. Failures are only reported, and there
        /// is no result for the caller to check.
        /// </summary>
        public virtual void restartScenario(String aUserId, String aClientMasterId)
        {
            ClientWarningManager.get().reportTrace("NetClientManager::restartScenario(" + aUserId + ", " + aClientMasterId + ")");
            try
            {
                mSapsManikinProxy.restartScenario(aUserId, aClientMasterId);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);        
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 1 after a reported exception, the same fallback as startScenario. Both return
        /// statements are inside the try/catch, so there is no shared ending.
        /// </summary>
        public virtual int switchTheme(String ThemeName) 
        {
            ClientWarningManager.get().reportTrace("NetClientManager::switchTheme(" + ThemeName + ")");
            try
            {
                int result = mSapsManikinProxy.switchTheme(ThemeName);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                GC.KeepAlive(this);
                return 1;
            }
        }


        /// <summary>
        /// Passes the panel value and the array of individual lab ids to the proxy unchanged.
        /// Failures are reported, and nothing is returned.
        /// </summary>
        public virtual void orderVenousBloodTest(int panels, int[] individualLabs) 
        {
            try
            {
                mSapsManikinProxy.orderVenousBloodTest(panels, individualLabs);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Sends one media action of the given media type. Like the other void forwarders, it
        /// reports failures and returns nothing.
        /// </summary>
        public virtual void addMediaAction(MediaAction mA, MediaAction.MediaType type)
        {
            try
            {
                mSapsManikinProxy.addMediaAction(mA, type);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Returns the proxy's answer for updating a delayed media action, or false after a
        /// reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool updateDelayedMediaAction(MediaActionUpdate mA, MediaAction.MediaType type)
        {
            try
            {
                bool info = mSapsManikinProxy.updateDelayedMediaAction(mA, type);
                GC.KeepAlive(this);
                return info;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Returns the media actions of one type, or null after a reported exception. Callers need
        /// to handle null as well as an empty array.
        /// </summary>
        public virtual MediaAction[] getMedia(MediaAction.MediaType type)
        {
            try
            {
                MediaAction[] media = mSapsManikinProxy.getMedia(type);
                GC.KeepAlive(this);
                return media;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Uses the same pattern as getMedia, but reads the delayed media list.
        /// </summary>
        public virtual MediaAction[] getMediaDelayed(MediaAction.MediaType type)
        {
            try
            {
                MediaAction[] media = mSapsManikinProxy.getMediaDelayed(type);
                GC.KeepAlive(this);
                return media;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }


        /// <summary>
        /// Returns the proxy's current pending tag, or null after a reported exception.
        /// </summary>
        public virtual PendingRFID getCurrentRFIDTag()
        {
            try
            {
                PendingRFID info = mSapsManikinProxy.getCurrentRFIDTag();
                GC.KeepAlive(this);
                return info;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Sends one ECG action to the proxy. Failures are only reported.
        /// </summary>
        public virtual void setECG31(EcgAction ecgData)
        {
            try
            {
                mSapsManikinProxy.setECG31(ecgData);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Passes the running flag, marshalled as one byte, to the proxy and returns the ECG data
        /// it gives back. The result is null after a reported exception.
        /// </summary>
        public virtual EcgAction syncECGDataStructs([MarshalAs(UnmanagedType.U1)] bool running)
        {
            try
            {
                EcgAction restoreEkgData = mSapsManikinProxy.syncECGDataStructs(running);
                GC.KeepAlive(this);
                return restoreEkgData;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Passes the ECG data to the proxy's SetWaitEcgData unchanged, with the same
        /// report-and-continue handling.
        /// </summary>
        public virtual void SetWaitEcgData(EcgAction _waitEcgData)
        {
            try
            {
                mSapsManikinProxy.SetWaitEcgData(_waitEcgData);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// All six integers go to the proxy as given. Nothing here checks their ranges.
        /// </summary>
        public virtual void setNumericParameter(int numId, int val1, int val2, int val3, int seconds, int trendshape)
        {
            try
            {
                mSapsManikinProxy.setNumericParameter(numId, val1, val2, val3, seconds, trendshape);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Returns the proxy's patient list, or null after a reported exception.
        /// </summary>
        public virtual PatientDescription[] getPatients()
        {
            try
            {
                PatientDescription[] result = mSapsManikinProxy.getPatients();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Traces the call with its arguments first, like startScenario. Unlike startScenario, it
        /// has no result to signal failure.
        /// </summary>
        public virtual void startPatient(String aPatientName, String aProfileName, String aClientMasterId)
        {
            ClientWarningManager.get().reportTrace("NetClientManager::startPatient(" + aPatientName + ", " + aProfileName +
                ", " + aClientMasterId + ")");
            try
            {
                mSapsManikinProxy.startPatient(aPatientName, aProfileName, aClientMasterId);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);        
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Traces the call, forwards it to the proxy, and only reports failures.
        /// </summary>
        public virtual void restartPatient(String aClientMasterId)
        {
            ClientWarningManager.get().reportTrace("NetClientManager::restartPatient(" + aClientMasterId + ")");
            try
            {
                mSapsManikinProxy.restartPatient(aClientMasterId);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);        
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the proxy's model control variables, or null after a reported exception.
        /// </summary>
        public virtual ModelControlVariable[] getModelControlVariables()
        {
            try
            {
                ModelControlVariable[] result = mSapsManikinProxy.getModelControlVariables();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the proxy's drug administration info, or null after a reported exception.
        /// </summary>
        public virtual DrugAdminInfo[] getDrugAdminInfo()
        {
            try
            {
                DrugAdminInfo[] result = mSapsManikinProxy.getDrugAdminInfo();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }
        
        /// <summary>
        /// The drug administration calls return the proxy's bool, or false after a reported
        /// exception, so false covers both a refused request and a failed call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool administerDrug(DrugAdministration drugAdmin)
        {
            try
            {
                bool result = mSapsManikinProxy.administerDrug(drugAdmin);
                GC.KeepAlive(this);                   
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Ends the administration identified by indexKey. The result is the proxy's, or false
        /// after a reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool endDrugAdministration(int indexKey)
        {
            try
            {
                bool result = mSapsManikinProxy.endDrugAdministration(indexKey);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Sends the new rate, the new total cap, and the hold flag for one administration key in a
        /// single proxy call. The result is false after a reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool changeDrugAdministration(int indexKey, double newRate, double newCapTotal,
            [MarshalAs(UnmanagedType.U1)] bool putOnHold)
        {
            try
            {
                bool result = mSapsManikinProxy.changeDrugAdministration(indexKey, newRate, newCapTotal, putOnHold);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// This and the next two getters return the proxy's list of active infusions, nebulizers,
        /// or dermals, and null after a reported exception.
        /// </summary>
        public virtual InfusionInfo[] getActiveInfusions()
        {
            try
            {
                InfusionInfo[] result = mSapsManikinProxy.getActiveInfusions();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        public virtual NebulizerInfo[] getActiveNebulizers()
        {
            try
            {
                NebulizerInfo[] result = mSapsManikinProxy.getActiveNebulizers();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        public virtual DermalInfo[] getActiveDermals()
        {
            try
            {
                DermalInfo[] result = mSapsManikinProxy.getActiveDermals();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the events view as the XML string produced by the proxy, or null after a
        /// reported exception.
        /// </summary>
        public virtual String getEventsViewAsXML()
        {
            try
            {
                String result = mSapsManikinProxy.getEventsViewAsXML();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Replaces one log element, chosen by id, with new XML text through the proxy. Failures
        /// are only reported.
        /// </summary>
        public virtual void changeLogElement(int elementId, String newXMLRepresentation)
        {
            try
            {
                mSapsManikinProxy.changeLogElement(elementId, newXMLRepresentation);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Sends a comment with its arguments through the proxy. Failures are only reported.
        /// </summary>
        public virtual void logComment(String comment, LogArgument[] arguments)
        {
            try
            {
                mSapsManikinProxy.logComment(comment, arguments);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Uses the same forwarding as logComment, but for instructor feedback.
        /// </summary>
        public virtual void logInstructorFeedback(String msg, LogArgument[] arguments)
        {
            try
            {
                mSapsManikinProxy.logInstructorFeedback(msg, arguments);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// This overload passes an empty argument array instead of null, so the proxy always
        /// receives an array.
        /// </summary>
        public void logComment(String comment)
        {
            logComment(comment, new LogArgument[0]);
        }

        /// <summary>
        /// Like the logComment overload, this passes an empty LogArgument array to the full
        /// version.
        /// </summary>
        public void logInstructorFeedback(String msg)
        {
            logInstructorFeedback(msg, new LogArgument[0]);
        }

        /// <summary>
        /// Asks the proxy to register a session bookmark. Failures are only reported.
        /// </summary>
        public virtual void registerSessionBookmark()
        {
            try
            {
                mSapsManikinProxy.registerSessionBookmark();
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Returns the proxy's probable events, or null after a reported exception.
        /// </summary>
        public virtual ProbableEvent[] getProbableEvents()
        {
            try
            {
                ProbableEvent[] result = mSapsManikinProxy.getProbableEvents();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns event info for the given ids, or null after a reported exception. The id array
        /// goes to the proxy unchanged.
        /// </summary>
        public virtual EventInfo[] getEventInfos(String[] eventIds)
        {
            try
            {
                EventInfo[] result = mSapsManikinProxy.getEventInfos(eventIds);
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns every event info the proxy knows, or null after a reported exception.
        /// </summary>
        public virtual EventInfo[] getAllKnownEventInfos()
        {
            try
            {
                EventInfo[] result = mSapsManikinProxy.getAllKnownEventInfos();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// The event notifications in this group are fire-and-forget: each passes its data to the
        /// proxy, reports any exception, and returns nothing the caller could check.
        /// </summary>
        public virtual void eventOccurred(EventValue eventWithValue)
        {
            try
            {
                mSapsManikinProxy.eventOccurred(eventWithValue);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void drugEventOccurred(UnifiedDrugAdministration drugAdmin)
        {
            try
            {
                mSapsManikinProxy.drugEventOccurred(drugAdmin);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void compositeEventOccurred(String compositeEventId, EventValue[] eventsWithValues)
        {
            try
            {
                mSapsManikinProxy.compositeEventOccurred(compositeEventId, eventsWithValues);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// The Checked variants send the same data as the Occurred variants, plus a uint key.
        /// </summary>
        public virtual void eventChecked(uint key, EventValue eventWithValue)
        {
            try
            {
                mSapsManikinProxy.eventChecked(key, eventWithValue);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void drugEventChecked(uint key, UnifiedDrugAdministration drugAdmin)
        {
            try
            {
                mSapsManikinProxy.drugEventChecked(key, drugAdmin);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void compositeEventChecked(uint key, String compositeEventId, EventValue[] eventsWithValues)
        {
            try
            {
                mSapsManikinProxy.compositeEventChecked(key, compositeEventId, eventsWithValues);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Differs from compositeEventChecked in taking EventKeyAndValues entries instead of plain
        /// EventValue entries.
        /// </summary>
        public virtual void compositeEventsChecked(uint key, String compositeEventId, EventKeyAndValues[] eventsWithValues)
        {
            try
            {
                mSapsManikinProxy.compositeEventsChecked(key, compositeEventId, eventsWithValues);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Returns -1 when the elapsed time cannot be read.
        /// </summary>
        public virtual int getElapsedScenarioTime()
        {
            try
            {
                int result = mSapsManikinProxy.getElapsedScenarioTime();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1;
        }

        /// <summary>
        /// Returns the preset names for the given preset parameter id, or null after a reported
        /// exception.
        /// </summary>
        public virtual List<String> getAuscultationPresets(String presetParamId)
        {
            try
            {
                List<String> result = mSapsManikinProxy.getAuscultationPresets(presetParamId);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Both trend-length getters return -1 after a reported exception, so -1 cannot be a real
        /// length from the proxy.
        /// </summary>
        public virtual int getTrendLength(int trendID)
        {
            try
            {
                int result = mSapsManikinProxy.getTrendLength(trendID);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1;
        }

        public virtual int getTrendPlayedLength(int trendID)
        {
            try
            {
                int result = mSapsManikinProxy.getTrendPlayedLength(trendID);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1;
        }

        /// <summary>
        /// Returns false both for a stopped trend and for a failed call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool isTrendRunning(int trendID)
        {
            try
            {
                bool result = mSapsManikinProxy.isTrendRunning(trendID);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Handlers are started by name but stopped by an integer id. The shown code never
        /// translates one into the other.
        /// </summary>
        public virtual void startHandler(String handlerName)
        {
            try
            {
                mSapsManikinProxy.startHandler(handlerName);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void stopHandler(int handlerId)
        {
            try
            {
                mSapsManikinProxy.stopHandler(handlerId);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// The trend controls here send a trend id, or nothing for the All variants, to the proxy.
        /// They report failures without returning a result.
        /// </summary>
        public virtual void startTrend(int trendID)
        {
            try
            {
                mSapsManikinProxy.startTrend(trendID);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void stopTrend(int trendID)
        {
            try
            {
                mSapsManikinProxy.stopTrend(trendID);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void restartTrend(int trendID)
        {
            try
            {
                mSapsManikinProxy.restartTrend(trendID);  
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void pauseTrend(int trendID)
        {
            try
            {
                mSapsManikinProxy.pauseTrend(trendID);   
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        public virtual void resumeTrend(int trendID)
        {
            try
            {
                mSapsManikinProxy.resumeTrend(trendID);   
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }
        public virtual void pauseAllTrends()
        {
            try
            {
                mSapsManikinProxy.pauseAllTrends();
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }
        
        public virtual void resumeAllTrends()
        {
            try
            {
                mSapsManikinProxy.resumeAllTrends();
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Asks the proxy to add a trend from the given full path. The result is the proxy's, or -1
        /// after a reported exception.
        /// </summary>
        public virtual int addTrendFromClient(String trendNameFullPath)
        {
            try
            {
                int result = mSapsManikinProxy.addTrendFromClient(trendNameFullPath);
                GC.KeepAlive(this);  
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1;
        }

        /// <summary>
        /// Returns the default value of ExecutionMode both without a proxy and after a reported
        /// exception. A missing proxy is checked first, so that case is not reported as an
        /// exception.
        /// </summary>
        public virtual NetRpcLib.Wcf.ExecutionMode getExecutionMode()
        {
            try
            {
                NetRpcLib.Wcf.Client.SapsManikinProxy clientProxy = mSapsManikinProxy;
                if (null == clientProxy)
                {
                    return default(NetRpcLib.Wcf.ExecutionMode);
                }
                NetRpcLib.Wcf.ExecutionMode mode = clientProxy.getExecutionMode();
                GC.KeepAlive(this);
                return mode;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return default(NetRpcLib.Wcf.ExecutionMode);
        }

        /// <summary>
        /// Returns the proxy's answer, or false after a reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool isBleedingSession()
        {
            try
            {
                bool result = mSapsManikinProxy.isBleedingSession();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Returns the report lines for the given report type, or null after a reported exception.
        /// </summary>
        public virtual String[] getLabReport(String reportType)
        {
            try
            {
                String[] result = mSapsManikinProxy.getLabReport(reportType);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the proxy's answer for removing one unprocessed report, or false after a
        /// reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool removeUnprocessedLabReport(String reportId)
        {
            try
            {
                bool result = mSapsManikinProxy.removeUnprocessedLabReport(reportId);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Returns the running trends as NamedId entries, or null after a reported exception.
        /// getRunningHandlers does the same for handlers.
        /// </summary>
        public virtual NamedId[] getRunningTrends()
        {
            try
            {
                NamedId[] result = mSapsManikinProxy.getRunningTrends();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        public virtual NamedId[] getRunningHandlers()
        {
            try
            {
                NamedId[] result = mSapsManikinProxy.getRunningHandlers();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the layout names the proxy knows, or null after a reported exception. One of
        /// these names can be passed to setMonitorLayout.
        /// </summary>
        public virtual String[] getMonitorLayoutNames()
        {
            try
            {
                String[] result = mSapsManikinProxy.getMonitorLayoutNames();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        public virtual void setMonitorLayout(String layoutName)
        {
            try
            {
                mSapsManikinProxy.setMonitorLayout(layoutName);
            }
            catch (Exception e)
            {
                    ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The recursive flag is marshalled as one byte. Path and filter go to the proxy unchanged,
        /// and a reported exception gives null.
        /// </summary>
        public virtual String[] getFilesInDirectory(String path, [MarshalAs(UnmanagedType.U1)] bool recursive, String filter)
        {
            try
            {
                String[] fileNames = mSapsManikinProxy.getFilesInDirectory(path, recursive, filter);
                GC.KeepAlive(this);    
                return fileNames;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }
        
        /// <summary>
        /// Registers this client's info with the proxy. Failures are only reported.
        /// </summary>
        public virtual void registerClientInfo(ClientInfo clientInfo)
        {
            try
            {
                mSapsManikinProxy.registerClientInfo(clientInfo);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes the client with the given id through the proxy. Failures are only reported.
        /// </summary>
        public virtual void removeClient(String clientId)
        {
            try
            {
                mSapsManikinProxy.removeClient(clientId);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Returns every registered ClientInfo, or null after a reported exception.
        /// </summary>
        public virtual ClientInfo[] getRegisteredClientInfos()
        {
            try
            {
                ClientInfo[] result = mSapsManikinProxy.getRegisteredClientInfos();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// The Baseboard calls forward reads, writes, simulated packages, state flags, and a read
        /// timeout to the proxy unchanged. Each reports failures and falls back to null, 0, or
        /// nothing.
        /// </summary>
        public virtual BaseboardPacket[] BaseboardRead()
        {
            try
            {
                BaseboardPacket[] result = mSapsManikinProxy.BaseboardRead();
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }
        
        public virtual void BaseboardWrite(byte classId, byte msgId, byte[] data)
        {
            try
            {
                mSapsManikinProxy.BaseboardWrite(classId, msgId, data);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        public virtual void BaseboardSimulatePackage(byte classId, byte msgId, byte[] data)
        {
            try
            {
                mSapsManikinProxy.BaseboardSimulatePackage(classId, msgId, data);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        public virtual void BaseboardSetState(uint state, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            try
            {
                mSapsManikinProxy.BaseboardSetState(state, enable);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 0 after a reported exception, so a failed read looks the same as a state with no
        /// bits set.
        /// </summary>
        public virtual uint BaseboardGetState()
        {
            try
            {
                uint state = mSapsManikinProxy.BaseboardGetState();
                GC.KeepAlive(this);
                return state;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        public virtual void BaseboardSetReadTimeout(int timeout)
        {
            try
            {
                mSapsManikinProxy.BaseboardSetReadTimeout(timeout);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Lets the facade process the buffered data of every active job. It returns 0 in all
        /// cases, so callers learn of failures only through the log or reports.
        /// </summary>
        public int processBufferedData()
        {
            try
            {
                // A copy is iterated because processing can change mJobNameList, and changing a
                // List during its foreach makes the enumerator throw InvalidOperationException.
                List<String> jobNameCopy = new List<string> ();
                jobNameCopy.AddRange (mJobNameList);

                foreach (String jobName in jobNameCopy)
                {
                    mClientFacade.ProcessBufferedData(jobName);
                }
            }
            catch (InvalidOperationException e)
            {
                // An InvalidOperationException goes to the local log with its message and stack
                // trace, instead of through reportException like other exceptions.
                ClientWarningManager.get().addDataToLocalLog("ProcessBufferData: Failed with InvalidOperationException: " + e.Message);
                ClientWarningManager.get().addDataToLocalLog("ProcessBufferData: Stack trace: " + e.StackTrace);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Has the signature of an event handler, for hooking into a timer or similar event. When
        /// the proxy is connected but cannot call back, it pulls compressed updates first. In every
        /// case it then runs processBufferedData.
        /// </summary>
        public void processBufferedData(Object sender, EventArgs eventData)
        {
            // Polling happens only while connected and only when CanCallback is false. A proxy
            // that calls back delivers updates itself, so this block is skipped and only buffered
            // data is processed.
            if (null != mSapsManikinProxy && !mSapsManikinProxy.CanCallback && mSapsManikinProxy.IsConnected)
            {
                CompressedDataPacket[] compressedPackets = mSapsManikinProxy.GetCompressedParameterListUpdates();
                if (null != compressedPackets)
                {
                    foreach (CompressedDataPacket compressedPacket in compressedPackets)
                    {
                        // Only the job lookup and delivery are inside the per-packet try. An
                        // exception from GetDataPacket, or from reading the job name, leaves the
                        // handler before the packets that follow it.
                        DataPacket decompressedPacket = compressedPacket.GetDataPacket(true);
                        String jobName = decompressedPacket.mJobData.mName;
                        try
                        {
                            // The job is looked up by the name carried in the packet. A packet for
                            // a job that the facade does not know is dropped without a report.
                            DataTransmitJob job = mClientFacade.GetJob(jobName);
                            if (null != job)
                            {
                                job.Receive(decompressedPacket);
                            }
                        }
                        catch (Exception e)
                        {
                            ClientWarningManager.get().reportException(e);
                        }
                    }
                }
            }
            // Buffered data is processed even when nothing was polled, so updates delivered by
            // callbacks are handled here too.
            processBufferedData();
        }

        /// <summary>
        /// Performs the same polling and delivery as the event handler above, but stops without
        /// calling processBufferedData. Receiving and processing can therefore be driven
        /// separately.
        /// </summary>
        public void preProcessBufferedData(Object sender, EventArgs eventData)
        {
            if (null != mSapsManikinProxy && !mSapsManikinProxy.CanCallback && mSapsManikinProxy.IsConnected)
            {
                CompressedDataPacket[] compressedPackets = mSapsManikinProxy.GetCompressedParameterListUpdates();
                if (null != compressedPackets)
                {
                    foreach (CompressedDataPacket compressedPacket in compressedPackets)
                    {
                        DataPacket decompressedPacket = compressedPacket.GetDataPacket(true);
                        String jobName = decompressedPacket.mJobData.mName;
                        try
                        {
                            DataTransmitJob job = mClientFacade.GetJob(jobName);
                            if (null != job)
                            {
                                job.Receive(decompressedPacket);
                            }
                        }
                        catch (Exception e)
                        {
                            ClientWarningManager.get().reportException(e);
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This and the three setters after it register a delegate on the current proxy only. A
        /// null delegate or a missing proxy is ignored, and a new start needs them registered
        /// again.
        /// </summary>
        public void SetOnReconnectCallback(NetRpcLib.Wcf.Client.SapsManikinProxy.OnReconnectDelegate onReconnect)
        {
            if (mSapsManikinProxy != null && onReconnect != null)
            {
                mSapsManikinProxy.SetOnReconnectCallback(onReconnect);
            }
            GC.KeepAlive(this);
        }

        public void SetOnShutDownCallback(NetRpcLib.Wcf.Client.SapsManikinProxy.OnShutDownDelegate onShutDown)
        {
            if (mSapsManikinProxy != null && onShutDown != null)
            {
                mSapsManikinProxy.SetOnShutDownCallback(onShutDown);
            }
            GC.KeepAlive(this);
        }

        public void SetModifyWindowPropertiesCallback(NetRpcLib.Wcf.Client.SapsManikinProxy.ModifyWindowPropertiesDelegate modifyWindowProperties)
        {
            if (null != mSapsManikinProxy && null != modifyWindowProperties)
            {
                mSapsManikinProxy.SetModifyWindowPropertiesCallback(modifyWindowProperties);
            }
            GC.KeepAlive(this);
        }

        public void SetModifyWindowLayoutCallback(NetRpcLib.Wcf.Client.SapsManikinProxy.ModifyWindowLayoutDelegate modifyWindowLayout)
        {
            if (null != mSapsManikinProxy && null != modifyWindowLayout)
            {
                mSapsManikinProxy.SetModifyWindowLayoutCallback(modifyWindowLayout);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the server time as a string, or null after a reported exception.
        /// </summary>
        public virtual String GetServerTime()
        {
            try
            {
                String result = mSapsManikinProxy.GetServerTime();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Asks the proxy afresh each time and does not update mServerAliveData, the cache used by
        /// getServerHostName.
        /// </summary>
        public virtual AliveData GetServerAliveData()
        {
            try
            {
                AliveData result = mSapsManikinProxy.GetServerAliveData();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the names of the user-defined variables, or null after a reported exception.
        /// </summary>
        public virtual String[] GetUserDefinedVariables()
        {
            try
            {
                String[] result = mSapsManikinProxy.GetUserDefinedVariables();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the choices for the named variable, or null after a reported exception.
        /// </summary>
        public virtual String[] GetUserDefinedVariableChoices(String name)
        {
            try
            {
                String[] result = mSapsManikinProxy.GetUserDefinedVariableChoices(name);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the named variable's value as a string, or null after a reported exception.
        /// </summary>
        public virtual String GetUserDefinedVariableValue(String name)
        {
            try
            {
                String result = mSapsManikinProxy.GetUserDefinedVariableValue(name);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// The user-defined variable setters return the proxy's int, or 0 after a reported
        /// exception.
        /// </summary>
        public virtual int SetUserDefinedVariableValue(String name, String value)
        {
            try
            {
                int result = mSapsManikinProxy.SetUserDefinedVariableValue(name, value);
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// The Trend variant sends a numeric target value, a duration in seconds, and a trend shape
        /// id instead of a string value.
        /// </summary>
        public virtual int SetUserDefinedVariableValueTrend(String name, double value, int seconds, int trendshape)
        {
            try
            {
                int result = mSapsManikinProxy.SetUserDefinedVariableValueTrend(name, value, seconds, trendshape);
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Subscribes to or unsubscribes from one user-defined variable by name. The result is 0
        /// after a reported exception.
        /// </summary>
        public virtual int SetUserDefinedVariableSubscription(String name, [MarshalAs(UnmanagedType.U1)] bool subscribe)
        {
            try
            {
                int result = mSapsManikinProxy.SetUserDefinedVariableSubscription(name, subscribe);
                GC.KeepAlive(this);    
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Returns the available states, or null after a reported exception.
        /// </summary>
        public virtual StateInfo[] GetAvailableStates()
        {
            try
            {
                StateInfo[] result = mSapsManikinProxy.GetAvailableStates();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// States are addressed by integer id. The curve for the change is given by name as a
        /// string, not as an enum value.
        /// </summary>
        public virtual void SetActiveState(int stateId, int durationSeconds, String trendCurveEnumName)
        {
            try
            {
                mSapsManikinProxy.SetActiveState(stateId, durationSeconds, trendCurveEnumName);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Asks the proxy to move one state to another index. Failures are only reported.
        /// </summary>
        public virtual void MoveState(int stateIdToMove, int toIndex)
        {
            try
            {
                mSapsManikinProxy.MoveState(stateIdToMove, toIndex);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Passes the state id, the number of shocks needed, and the shock threshold to the proxy.
        /// Failures are only reported.
        /// </summary>
        public virtual void SetWaitingForShocksState(int stateId, int nrShocksNeeded, int shockThreshold)
        {
            try
            {
                mSapsManikinProxy.SetWaitingForShocksState(stateId, nrShocksNeeded, shockThreshold);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Returns the extended info for one state, or null after a reported exception.
        /// </summary>
        public virtual ExtendedStateInfo GetResponsesInState(int stateId)
        {
            try
            {
                ExtendedStateInfo result = mSapsManikinProxy.GetResponsesInState(stateId);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the new state's id from the proxy, or -1 after a reported exception.
        /// </summary>
        public virtual int CreateState(String newName, String language)
        {
            try
            {
                int result = mSapsManikinProxy.CreateState(newName, language);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return -1;
        }

        /// <summary>
        /// Deletes the state with the given id through the proxy. Failures are only reported.
        /// </summary>
        public virtual void DeleteState(int stateId)
        {
            try
            {
                mSapsManikinProxy.DeleteState(stateId);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the proxy's result as a string, or null after a reported exception.
        /// </summary>
        public virtual String CreateScenarioFileFromCurrentStates()
        {
            try
            {
                String result = mSapsManikinProxy.CreateScenarioFileFromCurrentStates();
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Sends the changed state info with a language string to the proxy. Failures are only
        /// reported.
        /// </summary>
        public virtual void UpdateState(ExtendedStateInfo newStateInfo, String language)
        {
            try
            {
                mSapsManikinProxy.UpdateState(newStateInfo, language);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Reads the proxy's IsConnected property through a local copy. A missing proxy gives false
        /// without a report.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsConnected()
        {
            try
            {
                NetRpcLib.Wcf.Client.SapsManikinProxy clientProxy = mSapsManikinProxy;
                if (null == clientProxy)
                {
                    return false;
                }
                bool result = clientProxy.IsConnected;
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// The listen flag is passed on, and the proxy returns the currently discovered service
        /// items, or null after a reported exception.
        /// </summary>
        public virtual MDNSServiceItemBase[] UpdateMDNSDiscovery([MarshalAs(UnmanagedType.U1)] bool listenToMDNS)
        {
            try
            {
                MDNSServiceItemBase[] serviceItems = mSapsManikinProxy.UpdateMDNSDiscovery(listenToMDNS);
                GC.KeepAlive(this);
                return serviceItems;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Lets the proxy choose one address from the candidate list. The result is null after a
        /// reported exception.
        /// </summary>
        public virtual string GetBestIP(string[] list)
        {
            try
            {
                string ip = mSapsManikinProxy.GetBestIP(list);
                GC.KeepAlive(this);
                return ip;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns the proxy's answer, or false after a reported exception. The Ver2 method below
        /// returns a DebriefState object instead, and null on failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetDebriefingSystem(String address, [MarshalAs(UnmanagedType.U1)] bool isAVS2Server)
        {
            try
            {
                bool result = mSapsManikinProxy.SetDebriefingSystem(address, isAVS2Server);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            return false;
        }

        public virtual DebriefState SetDebriefingSystemVer2(String address, [MarshalAs(UnmanagedType.U1)] bool isAVS2Server)
        {
            try
            {
                DebriefState result = mSapsManikinProxy.SetDebriefingSystemVer2(address, isAVS2Server);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            return null;
        }

        /// <summary>
        /// Returns the proxy's answer for releasing the debriefing system at the given address, or
        /// false after a reported exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ReleaseDebriefingSystem(String address)
        {
            try
            {
                bool result = mSapsManikinProxy.ReleaseDebriefingSystem(address);
                GC.KeepAlive(this);
                return result;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            return false;
        }

        /// <summary>
        /// Passes the six identifying strings of the instructor device to the proxy in the same
        /// order.
        /// </summary>
        public virtual void ReportInstructorDevice(string sessionId, string hostName, string manufacturer, string model, string serialNr, string uuid)
        {
            try
            {
                mSapsManikinProxy.ReportInstructorDevice(sessionId, hostName, manufacturer, model, serialNr, uuid);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the hardware feature names from the proxy, or null after a reported exception.
        /// </summary>
        public virtual string[] GetSupportedHWFeatures()
        {
            try
            {
                string[] hwFeatures = mSapsManikinProxy.GetSupportedHWFeatures();
                GC.KeepAlive(this);
                return hwFeatures;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            return null;
        }

        /// <summary>
        /// Each SetWindowPropertyEnum argument goes to the proxy unchanged for the given client and
        /// window ids. Failures are only reported.
        /// </summary>
        public virtual void ModifyWindowProperties(string aClientId, string aWindowId, NetRpcLib.Wcf.SetWindowPropertyEnum aVisible, 
            NetRpcLib.Wcf.SetWindowPropertyEnum aFloating, NetRpcLib.Wcf.SetWindowPropertyEnum aActive, NetRpcLib.Wcf.SetWindowPropertyEnum aEnabled,
            NetRpcLib.Wcf.SetWindowPropertyEnum aSelected)
        {
            try
            {
                mSapsManikinProxy.ModifyWindowProperties(aClientId, aWindowId, aVisible, aFloating, aActive, aEnabled, aSelected);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Passes the client id and the layout XML file argument to the proxy. Failures are only
        /// reported.
        /// </summary>
        public virtual void ModifyWindowLayout(string aClientId, string aWindowLayoutXmlFile)
        {
            try
            {
                mSapsManikinProxy.ModifyWindowLayout(aClientId, aWindowLayoutXmlFile);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
        }

        /// <summary>
        /// Has no try, so a proxy exception or a missing proxy reaches the caller.
        /// </summary>
        public virtual void clearProfileCaches()
        {
            mSapsManikinProxy.clearProfileCaches();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the key for mJobNameList: the list name, a "|" separator, and the formatter.
        /// Concatenating an enum uses its member name, so "Vitals" with FORMATTER_XML becomes
        /// "Vitals|FORMATTER_XML". A null list name gives null.
        /// </summary>
        String makeJobName(String aParameterListName, Enum aFormatter)
        {
            if (null == aParameterListName)
            {
                GC.KeepAlive(this);
                return null;
            }
            String result = aParameterListName + "|" + aFormatter;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Reverses makeJobName by keeping the text before the first "|". So "Vitals|FORMATTER_XML"
        /// gives "Vitals". It expects a name built by makeJobName from a list name that contains no
        /// "|" of its own.
        /// </summary>
        String removeJobName(String jobName)
        {                                         
            int index = jobName.IndexOf ("|");
            String result = jobName.Substring(0, index);
            GC.KeepAlive(this);
            return result;
        }

        #region IDisposable Members

        /// <summary>
        /// The protected Dispose(bool) hook of the dispose pattern. Subclasses would override it to
        /// release their own resources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
        }

        /// <summary>
        /// Does not call stopClient or terminateClient, so the connection and the subscriptions
        /// outlive Dispose unless the caller stops them first.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// The single shared instance, set by sGet or sSet and never reset here.
        /// </summary>
        private static NetClientManager sThis = null;
        
        /// <summary>
        /// The optional data target from start. It is null when none was given, which changes both
        /// subscription and stop behaviour.
        /// </summary>
        private Uri mServerDataUri;
        /// <summary>
        /// Set from the RPC address on each start. getServerAddress and getServerRpcUri read it.
        /// </summary>
        private Uri mServerRpcUri;
        /// <summary>
        /// The formatter used to build every job name. It changes only on a successful start.
        /// </summary>
        private FormatterType mDataEncodingFormatter;
        /// <summary>
        /// The alive data cached at start and refetched by getServerHostName when null.
        /// </summary>
        private AliveData mServerAliveData;
        private ClientFacade mClientFacade;
        private ParameterManager mParameterManager;
        /// <summary>
        /// The current server proxy. It is replaced on every start and set to null by stopClient,
        /// which is why several methods read it once into a local.
        /// </summary>
        private NetRpcLib.Wcf.Client.SapsManikinProxy mSapsManikinProxy;
        /// <summary>
        /// Active job names in "list|formatter" form, filled by addSubscription and emptied by
        /// stopClient.
        /// </summary>
        private List<String> mJobNameList;
        /// <summary>
        /// Data delegates saved by stopClient, keyed by job name. They survive a reconnect and are
        /// cleared by terminateClient or a non-reconnecting start.
        /// </summary>
        private Dictionary<String, DataPacketDelegate> mStoredJobs;
        /// <summary>
        /// Components registered by host name. addSubscription and the parameter routing methods
        /// send requests for that host name to the component.
        /// </summary>
        private SortedList<String, IGenericUserControl> mComponentsList;
        private String mExceptionUri;
    }
}
