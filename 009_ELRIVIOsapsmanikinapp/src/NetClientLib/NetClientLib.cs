/*
 * Declares the contracts between a client application, a simulation server and hostable Windows
 * Forms components; it holds signatures only and no behaviour. INetClient is the broad
 * server-facing surface. It covers connection checks, parameter subscriptions and reads and
 * writes, file transfer, scenario and patient control, drug, media, trend and state calls,
 * logging, and window layout. IGenericUserControl wraps a Forms Control with layout and state
 * flags and offers per-control parameter access. INetClient.AddComponent registers such a wrapper
 * under a host name. IWndManager exposes a single native window handle, and warning 1591 for
 * missing XML doc comments is switched off around all three interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;
using NetFileLib.Wcf.Client;
using NetDataLib;
using NetRpcLib;
using NetFileLib;
using System.Runtime.Remoting.Messaging;
using NetParamLibCS;
using NetCommonLib;
namespace NetClientLib
{
    #pragma warning disable 1591

    /// <summary>
    /// Results come back through return values: int codes from the add, remove and set calls, bool
    /// from the checks, and arrays from the batched reads.
    /// </summary>
    public interface INetClient
    {
        void MasterIsQuitting();

        bool isServerConnectionOk();

        void CancelServerConnectionCheck();

        /// <summary>
        /// Takes the UTC and local readings together with an int bias and two DayLightInfo periods,
        /// so an implementer receives the standard and daylight-saving rules as well as the current
        /// clock.
        /// </summary>
        void SetServerTime( global::System.DateTime utcTime,  global::System.DateTime localTime, int bias,  global::NetRpcLib.DayLightInfo standardPeriod,  global::NetRpcLib.DayLightInfo daylightSavingPeriod);  

        bool subscriptionExists( string aParameterListName);

        string getServerAddress();

        /// <summary>
        /// AddComponent, RemoveComponent and IsComponentLoaded all key a component by the same host
        /// name string, and each of the first two returns an int.
        /// </summary>
        int AddComponent( string aHostName,  global::NetClientLib.IGenericUserControl aComponent);

        int RemoveComponent( string aHostName);

        bool IsComponentLoaded( string aHostName);

        global::System.Collections.Generic.IList<string> GetComponentsNameList();

        /// <summary>
        /// The delegate receives the data packets for the named list; ParameterMaker passes a
        /// ParameterList's DeserializeRawData method to the same-named NetClientManager call and
        /// treats a negative result as failure.
        /// </summary>
        int addSubscription( string aHostName,  string aParameterListName,  global::NetDataLib.DataPacketDelegate aDataPacketDelegate);

        /// <summary>
        /// Parameter type and send behaviour travel as plain ints here, so callers that hold the
        /// NetParamLibCS enums must cast, as ParameterMaker.traceParameter does with
        /// (int)aParameterType.
        /// </summary>
        global::NetRpcLib.VariantData[] addServerParameterToSubscription( string aHostName,  string aParameterListName,  string aParameterName, int aParameterType, int aSendBehavior);

        /// <summary>
        /// Batch form with no host name argument: it takes ParamSubscribeInfo items, each a name
        /// plus an int type, and returns one VariantData array for the whole batch.
        /// </summary>
        global::NetRpcLib.VariantData[] addServerParametersToSubscription( string aParameterListName,  global::NetRpcLib.ParamSubscribeInfo[] aParameterList, int aSendBehavior);

        /// <summary>
        /// Unlike the server variants, this one takes a ByteArrayIndexDelegate in place of a send
        /// behaviour int.
        /// </summary>
        global::NetRpcLib.VariantData[] addLocalParameterToSubscription( string aHostName,  string aParameterListName,  string aParameterName, int aParameterType,  global::NetDataLib.ByteArrayIndexDelegate aByteArrayIndexDelegate);

        string getParameterValue( string aHostName,  string aParameterName, int aParameterType);

        /// <summary>
        /// setParameterValue and setParameterValueSynchronous share one signature; in both, the
        /// value is passed as a string whatever the int parameter type is.
        /// </summary>
        int setParameterValue( string aHostName,  string aParameterName, int aParameterType,  string aParameterValue);

        int setParameterValueSynchronous( string aHostName,  string aParameterName, int aParameterType,  string aParameterValue);

        void resendParameterValue( string aHostName,  string aParameterName, int aParameterType);

        void resendJob( string aJobName);

        void resendAllParameters();

        int getNewLockId();

        void traceParameter( string aParameterName, int aParameterType, bool traceOn);

        /// <summary>
        /// uploadFile and downloadFile report completion through FileTransferCompleteDelegate and
        /// carry an arbitrary object with the request, while the AndWait forms take no callback and
        /// return a bool.
        /// </summary>
        void uploadFile( string localFileName,  string remoteFileName,  global::NetFileLib.Wcf.Client.FileTransferClient.FileTransferCompleteDelegate transferComplete,  object data);

        void downloadFile( string remoteFileName,  string localFileName,  global::NetFileLib.Wcf.Client.FileTransferClient.FileTransferCompleteDelegate transferComplete,  object data);

        bool uploadFileAndWait( string localFileName,  string remoteFileName);

        bool downloadFileAndWait( string remoteFileName,  string localFileName);

        string[] getFilesInDirectory( string path, bool recursive,  string filter);   

        void setReporterName( string aReporterName);

        void setEventReportingRole( string aRoleName);

        /// <summary>
        /// Each easyGet method takes the same id and location strings and differs only in whether
        /// it returns bool, int, double or string.
        /// </summary>
        bool easyGetBool( string aid,  string alocation);
     
        int easyGetInt( string aid,  string alocation);
     
        double easyGetDouble( string aid,  string alocation);
     
        string easyGetGString( string aid,  string alocation);

        double getProfileDefaultDouble( string aid);

        void prepareForNewSession();

        /// <summary>
        /// startScenario returns an int, whereas restartScenario takes only the user id and client
        /// master id, with no scenario or profile name.
        /// </summary>
        int startScenario( string aScenarioName,  string aUserId,  string aProfileName,  string aClientMasterId);

        void restartScenario( string aUserId,  string aClientMasterId);

        void orderVenousBloodTest(int panels, int[] individualLabs);

        void addMediaAction(global::NetRpcLib.MediaAction mA, global::NetRpcLib.MediaAction.MediaType type);

        bool updateDelayedMediaAction(global::NetRpcLib.MediaActionUpdate mA, global::NetRpcLib.MediaAction.MediaType type);

        global::NetRpcLib.MediaAction[] getMedia( global::NetRpcLib.MediaAction.MediaType type);

        global::NetRpcLib.MediaAction[] getMediaDelayed( global::NetRpcLib.MediaAction.MediaType type);

        global::NetRpcLib.PendingRFID getCurrentRFIDTag();

        void setECG31( global::NetRpcLib.EcgAction ecgData);

        global::NetRpcLib.EcgAction syncECGDataStructs( bool running);

        void SetWaitEcgData( global::NetRpcLib.EcgAction _waitEcgData);

        void setNumericParameter( int numId,  int val1,  int val2,  int val3,  int seconds,  int trendshape);

        global::NetRpcLib.PatientDescription[] getPatients();
     
        void startPatient( string aPatientName,  string aProfileName,  string aClientMasterId);

        void restartPatient( string aClientMasterId);

        global::NetRpcLib.ModelControlVariable[] getModelControlVariables();

        global::NetRpcLib.DrugAdminInfo[] getDrugAdminInfo();
     
        bool administerDrug( global::NetRpcLib.DrugAdministration drugAdmin);

        /// <summary>
        /// endDrugAdministration and changeDrugAdministration address an administration by an int
        /// indexKey rather than by the DrugAdministration object that administerDrug takes.
        /// </summary>
        bool endDrugAdministration( int indexKey);

        bool changeDrugAdministration( int indexKey, double newRate, double newCapTotal, bool putOnHold);  

        global::NetRpcLib.InfusionInfo[] getActiveInfusions();
     
        global::NetRpcLib.NebulizerInfo[] getActiveNebulizers();

        global::NetRpcLib.DermalInfo[] getActiveDermals();

        void changeLogElement( int elementId,  string newXMLRepresentation);

        void logComment( string comment,  global::NetRpcLib.LogArgument[] arguments);

        void registerSessionBookmark();

        void logInstructorFeedback( string msg,  global::NetRpcLib.LogArgument[] arguments);

        global::NetRpcLib.ProbableEvent[] getProbableEvents();

        global::NetRpcLib.EventInfo[] getEventInfos( string[] eventIds);

        global::NetRpcLib.EventInfo[] getAllKnownEventInfos();

        void eventOccurred( global::NetRpcLib.EventValue eventWithValue);

        void drugEventOccurred( global::NetRpcLib.UnifiedDrugAdministration drugAdmin);

        void compositeEventOccurred( string compositeEventId,  global::NetRpcLib.EventValue[] eventsWithValues);

        int getElapsedScenarioTime();

        List<string> getAuscultationPresets(string presetParamId);

        int getTrendLength(int trendID);

        int getTrendPlayedLength(int trendID);

        bool isTrendRunning(int trendID);

        void startHandler( string handlerName);

        /// <summary>
        /// stopHandler takes an int id rather than the name passed to startHandler;
        /// getRunningHandlers returns NamedId entries.
        /// </summary>
        void stopHandler( int handlerId);

        /// <summary>
        /// Every trend call below takes an int trend id, while addTrendFromClient takes a full path
        /// string and returns an int.
        /// </summary>
        void startTrend(int trendID);

        void stopTrend(int trendID);

        void restartTrend(int trendID);

        void pauseTrend(int trendID);

        void resumeTrend(int trendID);

        void pauseAllTrends();

        void resumeAllTrends();

        int addTrendFromClient( string trendNameFullPath);

        global::NetRpcLib.Wcf.ExecutionMode getExecutionMode();

        bool isBleedingSession();

        string[] getLabReport( string reportType);
     
        bool removeUnprocessedLabReport( string reportId);

        global::NetRpcLib.NamedId[] getRunningTrends();

        global::NetRpcLib.NamedId[] getRunningHandlers();

        string[] getMonitorLayoutNames();

        void setMonitorLayout( string layoutName);

        string GetServerTime();

        string[] GetUserDefinedVariables();

        string[] GetUserDefinedVariableChoices(string name);

        string GetUserDefinedVariableValue(string name);

        /// <summary>
        /// The plain setter takes a string value, while the Trend variant takes a double, a number
        /// of seconds and an int trend shape.
        /// </summary>
        int SetUserDefinedVariableValue(string name, string value);

        int SetUserDefinedVariableValueTrend( string name,  double value, int seconds, int trendshape);

        int SetUserDefinedVariableSubscription( string name,  bool subscribe);

        global::NetRpcLib.StateInfo[] GetAvailableStates();

        void SetActiveState(int stateId, int durationSeconds,  string trendCurveEnumName);

        global::NetRpcLib.ExtendedStateInfo GetResponsesInState(int stateId);

        void SetWaitingForShocksState(int stateId, int nrShocksNeeded, int shockThreshold);

        int CreateState( string newName, string language);
        
        void DeleteState(int stateId);

        string CreateScenarioFileFromCurrentStates();

        void UpdateState( global::NetRpcLib.ExtendedStateInfo newStateInfo,  string language);

        global::NetRpcLib.MDNSServiceItemBase[] UpdateMDNSDiscovery( bool listenToMDNS);

        string GetBestIP(string[] list);

        bool SetDebriefingSystem( string address,  bool isAVS2Server);
        
        /// <summary>
        /// Takes the same address and flag as SetDebriefingSystem but returns a DebriefState
        /// instead of a bool.
        /// </summary>
        global::NetRpcLib.DebriefState SetDebriefingSystemVer2( string address,  bool isAVS2Server);

        string[] GetSupportedHWFeatures();

        /// <summary>
        /// Each of the five window properties is passed as its own SetWindowPropertyEnum value
        /// rather than as a bool.
        /// </summary>
        void ModifyWindowProperties( string aClientId,  string aWindowId, global::NetRpcLib.Wcf.SetWindowPropertyEnum aVisible, global::NetRpcLib.Wcf.SetWindowPropertyEnum aFloating,global::NetRpcLib.Wcf.SetWindowPropertyEnum aActive,global::NetRpcLib.Wcf.SetWindowPropertyEnum aEnabled,global::NetRpcLib.Wcf.SetWindowPropertyEnum aSelected);

        void ModifyWindowLayout( string aClientId,  string aWindowLayoutXmlFile);

        void clearProfileCaches();
    }

    /// <summary>
    /// OriginalControl exposes the wrapped control itself, while Dock, Anchor and Size use the same
    /// System.Windows.Forms types as the Control properties of those names.
    /// </summary>
    public interface IGenericUserControl
    {
        global::System.Windows.Forms.Control OriginalControl    
        {
            get; set;
        }

        global::System.Windows.Forms.DockStyle Dock    
        {
            get; set;
        }

        global::System.Windows.Forms.AnchorStyles Anchor    
        {
            get; set;
        }

        global::System.Drawing.Size Size    
        {
            get; set;
        }

        /// <summary>
        /// Name and DisplayName are read-only, unlike the layout and state flags, which are all
        /// read-write.
        /// </summary>
        string Name    
        {
            get;
        }

        string DisplayName    
        {
            get;
        }

        bool Undocked    
        {
            get; set;
        }   

        bool Hidden    
        {
            get; set;
        }

        bool Paused    
        {
            get; set;
        }

        bool LinkboxDisconnected    
        {
            get; set;
        }   

        /// <summary>
        /// These per-control parameter calls omit the host name that the matching INetClient
        /// methods take.
        /// </summary>
        int AddSubscription(string aParameterListName);

        global::NetRpcLib.VariantData[] AddLocalParameterToSubscription(string aParameterListName, string aParameterName,int aParameterType, global::NetDataLib.ByteArrayIndexDelegate aByteArrayIndexDelegate);

        string GetParameterValue(string aParameterName, int aParameterType);

        int SetParameterValue(string aParameterName, int aParameterType, string aParameterValue);

        /// <summary>
        /// Returns an int, whereas INetClient.resendParameterValue returns void.
        /// </summary>
        int ResendParameterValue(string aParameterName, int aParameterType);
    }

    /// <summary>
    /// Its single method returns a native window handle as an IntPtr.
    /// </summary>
    public interface IWndManager
    {
        global::System.IntPtr GetExternFrame();
    }
    #pragma warning restore 1591
}
