using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using NetCommonLib;
using NetDataLib;
using NetFileLib;

namespace NetRpcLib.Wcf
{
    /// <summary>
    /// These values cross the wire by member name. Renaming or removing a member breaks peers built
    /// against the old set, and a newly added member fails to deserialize on a peer that lacks it.
    /// A field left at its default holds FALSE, not IGNORE.
    /// </summary>
    public enum SetWindowPropertyEnum
    {
        /// <summary>
        /// Declaration order sets the numeric values: FALSE is 0 and IGNORE is 5. Reordering
        /// changes any code that casts these to int, even though the wire form uses names.
        /// </summary>
        FALSE, TRUE, FORCEFALSE, FORCETRUE, TOGGLE, IGNORE
    };

    /// <summary>
    /// This uses the same name-based wire form as the other enums. UNKNOWN_SERVER_MODE is 0 and is
    /// therefore the value of any uninitialized ServerMode. It reaches clients through
    /// ServerModeUpdate.
    /// </summary>
    public enum ServerMode
    {
        UNKNOWN_SERVER_MODE,
        IGNORE_RPC_STARTING_MODE,
        HOLD_RPC_STARTING_MODE,
        FINISHED_STARTING_MODE,
        SHUTTING_DOWN_MODE
    };

    /// <summary>
    /// UNKNOWN is 0, so a default-initialized ExecutionMode reads as UNKNOWN rather than AUTO or
    /// SCENARIO. A peer lacking a member added later fails to deserialize the reply of
    /// getExecutionMode.
    /// </summary>
    public enum ExecutionMode
    {
        UNKNOWN,
        AUTO,
        SCENARIO
    }

    /// <summary>
    /// Subscribing clients implement this, and it is called at the listening Uri they give to
    /// AddSubscription. Every operation here is one-way except ServerModeUpdate, so the server
    /// neither waits for these notifications nor learns if a client throws in them.
    /// ServerModeUpdate is request-reply, so the caller waits until the client returns or the call
    /// times out. Packet updates come in plain, compressed and compressed-with-version forms. The
    /// sender has to pick the one a given client understands, as the comments on each say.
    /// </summary>
    public interface ISapsClientCallback
    {
        //old version: used when before NetDataVersion 1.1, without packet version and compression
        [OperationContract(IsOneWay = true)]
        void NotifyNewException(ExceptionData aException);

        //old version: used when server before NetDataVersion 1.1
        [OperationContract(IsOneWay = true)]
        void NotifyValueHasChanged(string aParameterId, int aParameterType, string aParameterValue);

        //new version: used when NetDataVersion 1.1 or later. No packet version; must be retrieved from packet by client
        [OperationContract(IsOneWay = true)]
        void ParameterListUpdate(DataPacket aPacket);

        //new version: used when NetDataVersion 1.1 or later. No packet version; must be retrieved from packet by client
        [OperationContract(IsOneWay = true)]
        void CompressedParameterListUpdate(CompressedDataPacket aPacket);

        //Patch for packet version
        //This method is needed for clients that do not support new messages.
        [OperationContract(IsOneWay = true)]
        void CompressedParameterListUpdateWithPacketVersion(CompressedDataPacket aPacket, Version aPacketVersion);
        //end Patch

        //needed for old manikin master
        [OperationContract(IsOneWay = false)]
        void ServerModeUpdate(ServerMode newMode, bool restartLLEAP, bool restartPM);

        //only for supported master
        [OperationContract(IsOneWay = true)]
        void ModifyWindowPropertiesCallback(string aWindowId, SetWindowPropertyEnum aVisible, SetWindowPropertyEnum aFloating, SetWindowPropertyEnum aActive, SetWindowPropertyEnum aEnabled, SetWindowPropertyEnum aSelected);

        //only for supported master
        [OperationContract(IsOneWay = true)]
        void ModifyWindowLayoutCallback(string aWindowLayoutXmlFile);

    }

    /// <summary>
    /// The wire contract takes its name from the Name value, not from the interface. No Namespace
    /// is set, so the default namespace applies, and changing either one breaks every existing
    /// client. Each operation's action and message elements come from its method and parameter
    /// names. Renaming a method or a parameter is therefore a breaking change even when all C#
    /// callers recompile. WCF rejects two operations with the same name, so an overload needs its
    /// own Name on its OperationContract. SessionMode.Allowed accepts bindings with or without
    /// sessions.
    /// </summary>
    [ServiceContract(Name = "SapsManikinServiceBase", SessionMode = SessionMode.Allowed)]
    public interface ISapsManikinServiceBase
    {
        /// <summary>
        /// This is one-way: the caller gets no reply and no fault, and the call may return before
        /// the server has acted on it. WCF accepts one-way operations only when they return void
        /// and carry no FaultContract. Adding either means making the operation request-reply
        /// first.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void MasterIsQuitting();

        // Simulator -> Manikin instructor master
        // This function is to check if the connection with the server is OK. This function may NOT be
        // called in the critical path. This function should only be called by RPC service clients or in
        // startup scripts for creating ports and setting initial parameters.
        //
        // @returns: True if the connection is OK
        [OperationContract(IsOneWay = false)]
        bool IsServerConnectionOk();


        // Simulator -> Manikin instructor master
        // This function can be called by a Master of the manikin to set the current exact system/remaining time and the actual
        // timeZone settings. The simulator clock of the manikin system will be set immediately, without correcting for the execution time of this RPC.
        [OperationContract(IsOneWay = false)]
        void SetServerTime(System.DateTime utcTime, System.DateTime localTime, int bias, DayLightInfo standardPeriod, DayLightInfo daylightSavingPeriod);


        // Client -> Server
        // This function is used for subscription of jobs on the Sapsware Parameter Manager. 
        // After subscription has occured the clients need to implement the "ISapsClientCallback" interface.
        // All the notificationpackages will be sent using the clients RPC-interface: ISapsClientCallback.
        //
        // @parameter: aClientId Client identification (ex: "SapsMonitor").
        // @parameter: aClientId Client listening Uri (ex: "net.tcp://127.0.0.1:2000").
        // @parameter: aFormatterType Formatter type need to be of the enum type "FormatterType".
        //             -> "FormatterType" is both binary formatting and soap formatting (XML).
        //             -> More formatters may be necessary in the future if the clients are upgraded to .NET 3.0
        // @parameter: aSendOnChange True if updated data will be sent to the clients immediately
        //             -> True means that the clients will receive data every "aSendInterval"
        // @parameter: aSendInterval (ms) interval for sending data to the clients
        // @parameter: aJobName Name of the delay job in the Parameter Manager, e.g. "Monitorjob"
        //             -> This is the job that will be activated in the Parameter Manager.
        // @parameter: aParameterListName Name of the parameter list that shall be subscribed to
        // @returns: 0 if OK,  -1 if Bad,  -2 if Already Subscribing...
        [OperationContract(IsOneWay = false)]
        int AddSubscription(string aClientId, string aClientListeningUri, int aFormatterType, bool aSendOnChange,
                                   int aSendInterval, string aJobName, string aParameterListName);

        // Parameter -> Simulator
        // This function is for client to get the available disk percentage on a specified drive connected to the server.
        //
        // @parameter: drive - Should be the character of the drive whose available disk space percentage we want to now. E.g 'C'.
        //             
        // @returns: An int containing the available disk space on the specified drive. The int corresponds to the ceiling percentage of the drive. 
        //           A 50.30% free space would be returned as 51
        [OperationContract(IsOneWay = false)]
        int GetAvailableDiskSpacePercentage(char drive);


        // Client -> Parameter simulator
        // This function is for client to get all the necessary information for parameters in parameter lists on parameter-manager
        // This function is only available for clients implementing service contract version 1.0, since it used strings to specify paramter
        // class and type.
        //
        // @parameter: aParameterListName - Parameter list name as defined in the SapsManikin application
        // @parameter: start - index for the first element in the list that shall be returned
        // @parameter: - the number of items in the list that shall be returned
        // @returns: list of parameters/parameter list entries
        [OperationContract(IsOneWay = false)]
        ParameterListEntry[] GetParameterListEntries(string aParameterListName, int start, int count);

        // Client -> Parameter simulator
        // This function is for client to add a parameter to any subscription list on parameter-manager
        // If there is no list, then one will be created,after this call client has to do a re-subscription
        // This function is only available for clients implementing service contract version 1.0, since it used strings to specify paramter
        // class and type.
        //
        // @parameter: aParameterListName - Parameter list name.
        // @parameter: aParameterName - New parameter name.
        // @parameter: aSendBehavior - parameter refresh type. 0 - on change ; 1 - continuously
        // @returns: list of added parameters
        [OperationContract(IsOneWay = false)]
        VariantData[] AddParameterToSubscription(string aParameterListName, string aParameterName, int aParameterType, int aSendBehavior);


        // Client -> Parameter simulator
        // This function is for client to add a parameters to any subscription list on parameter-manager
        // If there is no list, then one will be created,after this call client has to do a re-subscription
        // Method overload with different argument types for better speed.
        //
        // @parameter: aParameterListName - Parameter list name.
        // @parameter: aParameterList - list containing the parameters to add
        // @returns: list of added parameters
        [OperationContract(IsOneWay = false)]
        VariantData[] AddParametersToSubscription(string aParameterListName, ParamSubscribeInfo[] aParameterList, int aSendBehavior);

        // Client -> Server
        // Used when client want to remove the subscription.
        // You can only unsubscribe your own subscription, but you can have 2 
        // different subscriptions. E.g Monitorjob on port 2000 and Monitorjob on port 2001.
        // Note that the listening port must be the same during the whole subscription.
        //
        // @parameter: aJobName The name of job, e.g Monitorjob
        // @parameter: aListeningUri The Uri the client is using the handle the callback, e.g net.tcp://127.0.0.1:2000"
        // @returns: -1 if failed,  0 if OK
        [OperationContract(IsOneWay = false)]
        int RemoveSubscription(string aJobName, string aListeningUri);

        // Client -> Parameter simulator 
        // This function is for clients to get the value of any param. The clients do not need to subscribe to 
        // the parameter. In this way the clients does not need to implement the RPC-callback interface: ISapsClientCallback.
        //
        // @parameter: aParameterName - A parameter name 
        // @returns: the parameters string value
        [OperationContract(IsOneWay = false)]
        string GetParameterValue(string aParameterName, int aParameterType);

        // Client -> Parameter simulator
        // This function is for clients to set the value of the specified param, and wait for the param to be set.
        //
        // @parameter: aParameterId - A specified parameter 
        // @parameter: aParameterValue - A string value to set, please use Parameter.ToString() to convert
        //                               the value to a string.
        // @returns: the result of the set value: see defines for values.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int SetParameterValue(string aParameterId, int aParameterType, string aParameterValue);

        // Client -> Parameter simulator
        // This function is for clients to set the value of the specified param, and wait for the param to be set.
        //
        // @parameter: aParameterId - A specified parameter 
        // @parameter: aParameterValue - A string value to set, please use Parameter.ToString() to convert
        //                               the value to a string.
        // @returns: the result of the set value: see defines for values.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int SetParameterValueSynchronous(string aParameterId, int aParameterType, string aParameterValue);

        // Client -> Server
        // This function is for clients to get a Lock Id from the client lock system.
        // 0 means that the lock id could not get registered due to invalid client id.
        [OperationContract(IsOneWay = false)]
        int GetNewLockId();

        // Client -> Proxy server
        // Ability to fetch timestamp and alive message from server
        // @returns: the alive message to retrieve
        [OperationContract(IsOneWay = false)]
        AliveData GetServerAliveData();

        // Some states in the simulator require the master sessions to poll the state, e.g monitor
        // This will allow the client to resend the parameter values when they possibly have changed.
        // @parameter: aJobName, name of delay job that should be resent.
        [OperationContract(IsOneWay = false)]
        void ResendJob(string aJobName);

        // For GUI client to get the newest parameter value in the parameter list.
        // @parameter: aParameterId,
        //             aParameterType.
        [OperationContract(IsOneWay = false)]
        void ResendParameterValue(string aParameterId, int aParameterType);

        // For client to notify the exception to server
        // @paramater: aException exception that you want to notify.
        // @returns : modelTime
        [OperationContract(IsOneWay = false)]
        long SetException(ExceptionData aException);

        // Turns tracing of a specified parameter in the driver on and off.
        [OperationContract(IsOneWay = false)]
        void traceParameter(string aParameterId, int aParameterType, bool traceOn);

        // When instructor want to rename the his reporter name.
        // @parameter: aReporterName, reporter name.
        [OperationContract(IsOneWay = false)]
        void setReporterName(string aReporterName);

        // Instructor master needed to set instructor editor (IPAD) who should report event.
        // @parameter: aRoleName, instructor roll name.
        [OperationContract(IsOneWay = false)]
        void setEventReportingRole(string aRoleName);


        // Easy RPC for fast bool data fetching
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        bool easyGetBool(string aid, string alocation);

        // Easy RPC for fast int data fetching
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int easyGetInt(string aid, string alocation);

        // Easy RPC for fast double data fetching
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        double easyGetDouble(string aid, string alocation);

        // Easy RPC for fast string data fetching in guest location that supports language changes
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        string easyGetGString(string aid, string alocation);

        /// <summary>
        /// This reads a single double by id; the getProfileBooleans, getProfileIntegers and
        /// getProfileDoubles forms take an array of ids in one call.
        /// </summary>
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        double getProfileDefaultDouble(string aid);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        bool[] getProfileBooleans(string[] ids);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int[] getProfileIntegers(string[] ids);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        double[] getProfileDoubles(string[] ids);

        // To send known media files to list.
        [OperationContract(IsOneWay = false)]
        void addMediaAction(MediaAction xa, MediaAction.MediaType type);

        /// <summary>
        /// Unlike getMedia and getMediaDelayed, this declares no FaultContract. A server error
        /// therefore reaches the caller only as an untyped fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        bool updateDelayedMediaAction(MediaActionUpdate xa, MediaAction.MediaType type);

        // Reset the simulator to initial state.
        [OperationContract(IsOneWay = false)]
        void prepareForNewSession();

        //Sets the scenario manager to load and execute the specified scenario.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int startScenario(string aScenarioName, string aUserId, string aProfileName, string aClientMasterId);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int getSimulationID();

        //Restarts the scenario with the same name and profile as the already running scenario.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        void restartScenario(string aUserId, string aClientMasterId);


        // Set the theme of the visual monitor and swims.
        [OperationContract(IsOneWay = false)]
        int switchTheme(string aThemeName);

        // Sets the order parameters for the venous blood test.
        // The individual tests are given as an array of integers, that must match the sequence in VBParams.TestType enum.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        void orderVenousBloodTest(int panels, int[] individualLabs);

        /// <summary>
        /// The delayed list has its own operation, getMediaDelayed, mirroring addMediaAction and
        /// updateDelayedMediaAction.
        /// </summary>
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        MediaAction[] getMedia(MediaAction.MediaType type);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        MediaAction[] getMediaDelayed(MediaAction.MediaType type);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        PendingRFID getCurrentRFIDTag();

        //Sets a (possibly timed) value for a (numeric) parameter without state requests. Can be done directly because __preSemaphore is not used anymore.
        [OperationContract(IsOneWay = false)]
        void setNumericParameter(int numId, int val1, int val2, int val3, int seconds, int trendshape);

        /// Set an ECG state for 3 channels.
        [OperationContract(IsOneWay = false)]
        void setECG31(EcgAction ecgData);

        // Synchronizes the ECG data structs between client and server.
        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        EcgAction syncECGDataStructs(bool running);

        /// <summary>
        /// The parameter name, underscore included, is the element name on the wire. It cannot be
        /// tidied up without breaking existing callers.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void SetWaitEcgData(EcgAction _waitEcgData);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        PatientDescription[] getPatients();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        ModelControlVariable[] getModelControlVariables();

        /// <summary>
        /// This takes the same profile name and client master id as startScenario but returns
        /// nothing. A failure shows only as a fault, with InvalidStateRetryException as the
        /// declared type.
        /// </summary>
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        void startPatient(string aPatientName, string aProfileName, string aClientMasterId);

        /// <summary>
        /// Unlike restartScenario, this takes no user id, only the client master id.
        /// </summary>
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        void restartPatient(string aClientMasterId);

        // Functions below works only in scenario/execution mode = SCENARIO. 
        // State has to be registered because chaging scenario state affects hard enviromenet.
        // This also means there is no bool whether we are in scenario or auto execution mode, because these functions could
        // be easily called in scenario mode and should be checked before executing them. Added: getExecutionMode, isBleedingSession


        //Get the defintions for the patient administering drugs with the current profile.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        DrugAdminInfo[] getDrugAdminInfo();

        //Signal a drug administration given by the user.
        //Some drugs can only be administered once, so they cannot be restarted once the administration is ended.
        //Returns true when administration is begun, otherwise false.
        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        bool administerDrug(DrugAdministration drugAdmin);

        //This function is called by the client(s) when they no longer display the infusion.
        //Returns true when administration is ended, otherwise false.
        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        bool endDrugAdministration(int indexKey);

        // Changes the drug administration.
        // Returns true when drug administration is actually changed, otherwise false.
        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        bool changeDrugAdministration(int indexKey, double newRate, double newCapTotal, bool putOnHold);


        ///=============================================================
        ///	BEGIN Iteration 8 New Interface
        ///=============================================================

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        InfusionInfo[] getActiveInfusions();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        NebulizerInfo[] getActiveNebulizers();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        DermalInfo[] getActiveDermals();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        ProbableEvent[] getProbableEvents();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        EventInfo[] getEventInfos(string[] eventIds);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        EventInfo[] getAllKnownEventInfos();

        /// <summary>
        /// The view travels as one XML string, so the serializer does not check its structure; both
        /// sides have to agree on it separately.
        /// </summary>
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        string getEventsViewAsXML();

        /// <summary>
        /// The XML is an opaque string to WCF, and the element it replaces is chosen by elementId
        /// alone.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void changeLogElement(int elementId, string newXMLRepresentation);

        // New SAPS4 interface that includes arguments to log
        [OperationContract(IsOneWay = false)]
        void logComment(string comment, LogArgument[] arguments);

        [OperationContract(IsOneWay = false)]
        void registerSessionBookmark();

        // New SAPS4 interface to log messages sent from Instructor
        [OperationContract(IsOneWay = false)]
        void logInstructorFeedback(string msg, LogArgument[] arguments);


        // ---------------------------------------------
        // START SAPS4 event reporting related operations
        // ---------------------------------------------

        [OperationContract(IsOneWay = false)]
        void eventOccurred(EventValue eventWithValues);

        /// <summary>
        /// This carries a UnifiedDrugAdministration where eventOccurred carries an EventValue.
        /// drugEventChecked pairs with it the same way.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void drugEventOccurred(UnifiedDrugAdministration drugEvent);

        [OperationContract(IsOneWay = false)]
        void compositeEventOccurred(string compositeEventId, EventValue[] eventsWithValues);

        /// <summary>
        /// The Checked forms mirror the Occurred forms with a leading uint key. Because the key is
        /// unsigned, a negative value cannot be sent.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void eventChecked(uint key, EventValue eventWithValues);

        [OperationContract(IsOneWay = false)]
        void drugEventChecked(uint key, UnifiedDrugAdministration drugEvent);

        [OperationContract(IsOneWay = false)]
        void compositeEventChecked(uint key, string compositeEventId, EventValue[] eventsWithValues);


        // obsolescent
        [OperationContract(IsOneWay = false)]
        void compositeEventsChecked(uint key, string compositeEventId, EventKeyAndValues[] eventsWithValues);


        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        int getElapsedScenarioTime();

        // ---------------------------------------------
        // END SAPS4 event reporting related operations
        // ---------------------------------------------


        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        List<string> getAuscultationPresets(string presetParamId);

        /// <summary>
        /// The trend queries and addTrendFromClient declare InvalidStateForgetException, while the
        /// trend commands between them declare none. Only the queries and addTrendFromClient hand
        /// back that typed fault.
        /// </summary>
        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        int getTrendLength(int TrendID);

        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        int getTrendPlayedLength(int TrendID);

        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        bool isTrendRunning(int TrendID);

        /// <summary>
        /// startHandler takes a name but stopHandler takes an int id, so a handler cannot be
        /// stopped by the name it was started with. getRunningHandlers returns NamedId items.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void startHandler(string handlerName);

        [OperationContract(IsOneWay = false)]
        void stopHandler(int handlerId);

        /// <summary>
        /// This is request-reply even though it returns void, so the caller waits until the server
        /// method finishes. With no FaultContract, any server error arrives as an untyped fault.
        /// The same holds for the other trend commands here.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void startTrend(int TrendID);

        [OperationContract(IsOneWay = false)]
        void stopTrend(int TrendID);

        [OperationContract(IsOneWay = false)]
        void restartTrend(int TrendID);

        [OperationContract(IsOneWay = false)]
        void pauseTrend(int TrendID);

        [OperationContract(IsOneWay = false)]
        void resumeTrend(int TrendID);

        /// <summary>
        /// This acts on all trends at once and takes no TrendID, unlike pauseTrend and resumeTrend.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void pauseAllTrends();

        [OperationContract(IsOneWay = false)]
        void resumeAllTrends();

        [FaultContract(typeof(InvalidStateForgetException))]
        [OperationContract(IsOneWay = false)]
        int addTrendFromClient(string trendNameFullPath);

                
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        ExecutionMode getExecutionMode();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        bool isBleedingSession();


        // The three functions below functions are in scenario mode only (except in emu/sim
        // where the dialog has p_scenarioState < MORTAL before the scenario has finished.

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        string[] getLabReport(string reportType);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        bool removeUnprocessedLabReport(string reportId);

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        NamedId[] getRunningTrends();

        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        NamedId[] getRunningHandlers();

        //Monitor - Layout 

        // Gets a string array with all the available monitor layout names.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        string[] getMonitorLayoutNames();

        // Sets the active monitor layout to the one represented by the specified name.
        [OperationContract(IsOneWay = false)]
        void setMonitorLayout(string layoutName);


        // lists the files in the specified directory
        //
        // @parameter: path - the path to the directory to list in. If path is empty the server's default directory is used.
        // @parameter: recursive - true to include subdirectories when listing results.
        // @parameter: filter - only list files matching this filter - Use comma separated wildcard items for example "*.txt,*.xml" or empty string for all.
        [FaultContract(typeof(InvalidStateRetryException))]
        [OperationContract(IsOneWay = false)]
        string[] getFilesInDirectory(string path, bool recursive, string filter);


        /// <summary>
        /// A client registered here is removed by removeClient with a string id, which that comment
        /// gives as the client's TCP port number.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void registerClientInfo(ClientInfo clientInfo);



        // remove Client from client list, called by destructors on qt client side
        //
        // @parameter: clientId - the id of the client to remove - its the clients TCP port number
        [OperationContract(IsOneWay = false)]
        void removeClient(string clientId);


        // Get the client info of all currently registered clients 
        //
        [OperationContract(IsOneWay = false)]
        ClientInfo[] getRegisteredClientInfos();


        /// <summary>
        /// Packets come back as an array, so one call may return none or several.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        BaseboardPacket[] BaseboardRead();

        /// <summary>
        /// classId and msgId are single bytes, so values above 255 cannot be sent. The serializer
        /// sends data as base64, and a null array and an empty one arrive as different values.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void BaseboardWrite(byte classId, byte msgId, byte[] data);

        /// <summary>
        /// This takes the same parameters as BaseboardWrite, so calling the wrong one still
        /// compiles; only the operation name tells them apart.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void BaseboardSimulatePackage(byte classId, byte msgId, byte[] data);

        /// <summary>
        /// This is request-reply, so the call returns only after the server method finishes.
        /// BaseboardGetState returns the same uint type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void BaseboardSetState(uint state, bool enable);

        [OperationContract(IsOneWay = false)]
        uint BaseboardGetState();

        [OperationContract(IsOneWay = false)]
        void BaseboardSetReadTimeout(int timeout);

        /// <summary>
        /// This returns a string, whereas SetServerTime takes DateTime values. Callers get a text
        /// form they have to parse themselves.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        string GetServerTime();


        // ---------------------------------------------
        // Changing HE Geometry during a session
        // ---------------------------------------------

        [OperationContract(IsOneWay = false)]
        string[] GetUserDefinedVariables();

        [OperationContract(IsOneWay = false)]
        string[] GetUserDefinedVariableChoices(string name);

        [OperationContract(IsOneWay = false)]
        string GetUserDefinedVariableValue(string name);

        [OperationContract(IsOneWay = false)]
        int SetUserDefinedVariableValue(string name, string value);

        /// <summary>
        /// This takes a double plus seconds and trendshape, the same pair of ints that
        /// setNumericParameter takes, instead of the string value SetUserDefinedVariableValue uses.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        int SetUserDefinedVariableValueTrend(string name, double value, int seconds, int trendshape);

        [OperationContract(IsOneWay = false)]
        int SetUserDefinedVariableSubscription(string name, bool subscribe);


        // ---------------------------------------------
        // Instructor GUI presence subscription
        // ---------------------------------------------

        [FaultContract(typeof(UnknownClientException))]
        [OperationContract(IsOneWay = false)]
        CompressedDataPacket[] GetCompressedParameterListUpdates(String clientId);


        /// <summary>
        /// This returns, in an array, the DataPacket type that the ParameterListUpdate callback
        /// carries. GetCompressedParameterListUpdates does the same for CompressedDataPacket. Both
        /// take the client id and declare UnknownClientException, so a caller must handle that
        /// typed fault.
        /// </summary>
        [FaultContract(typeof(UnknownClientException))]
        [OperationContract(IsOneWay = false)]
        DataPacket[] GetParameterListUpdates(String clientId);

        // ---------------------------------------------
        // State related operations
        // ---------------------------------------------

        [OperationContract(IsOneWay = false)]
        StateInfo[] GetAvailableStates();

        /// <summary>
        /// The curve is named in a string rather than passed as an enum. An unknown name therefore
        /// gets past the serializer and is caught, if at all, only by the implementation.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void SetActiveState(int stateId, int durationSeconds, string trendCurveEnumName);

        /// <summary>
        /// toIndex is a position while stateIdToMove is an id. Both are int, so swapped arguments
        /// still compile.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void MoveState(int stateIdToMove, int toIndex);

        /// <summary>
        /// nrShocksNeeded and shockThreshold are both int, so swapped arguments still compile.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void SetWaitingForShocksState(int stateId, int nrShocksNeeded, int shockThreshold);

        /// <summary>
        /// This returns ExtendedStateInfo, the same type UpdateState takes, so reading and writing
        /// a state go through these two calls.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ExtendedStateInfo GetResponsesInState(int stateId);

        /// <summary>
        /// The whole ExtendedStateInfo is sent together with a language string; CreateState takes
        /// the language the same way.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void UpdateState(ExtendedStateInfo newStateInfo, String language);

        [OperationContract(IsOneWay = false)]
        int CreateState(String newName, String language);

        [OperationContract(IsOneWay = false)]
        void DeleteState(int stateId);
        // -- END -- State related operations --

        [OperationContract(IsOneWay = false)]
        String CreateScenarioFileFromCurrentStates();


        // ---------------------------------------------
        // Apline HW related operations
        // ---------------------------------------------

        /// <summary>
        /// Get a list of HW features currently present and supported on the Apline standard PCI card.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        String[] GetSupportedHWFeatures();


        // ---------------------------------------------
        // MDNS related operations
        // ---------------------------------------------

        // Used for discovering services on a network.
        // @parameter: listenToMDNS Start listening for MDNS messages on the network.
        //             False will however not stop a search that is currently in progress and
        //             Also, if the listenOnMDNS is switched off after a service on the network has
        //             been discovered then the discovery of that service will continue to be listed.
        //             Stopping listening on MDNS is only intended for stopping unnecessary network
        //             traffic when the connection is configued manually.
        [OperationContract(IsOneWay = false)]
        MDNSServiceItemBase[] UpdateMDNSDiscovery(bool listenToMDNS);

        //Get the best IP address on the instructor or him by comparing with list of IPs sent in input.
        //@paramter: ipList from Managed instructor devices that send event port messages to log.
        [OperationContract(IsOneWay = false)]
        String GetBestIP(String[] list);


        // ---------------------------------------------
        // Debrief system related operations
        // ---------------------------------------------

        // This function for using a new debriefing system for the instructor to rate the performance of the student.
        // @parameter: address - expect a URI format of <ip adr>:<port> or <URL>:<port> as input
        // @parameter: isAVS2Server - tells if call goes to AVS2 debriefing system
        // @returns: If debrief system is "released" Already, return false, if we were okay with the address then return true.
        [OperationContract(IsOneWay = false)]
        bool SetDebriefingSystem(string address, bool isAVS2Server);

        // This function for using a new debriefing system for the instructor to rate the performance of the student.
        // @parameter: address - expect a URI format of <ip adr>:<port> or <URL>:<port> as input
        // @parameter: isAVS2Server - tells if call goes to AVS2 debriefing system
        // @returns: If debrief system is "released" Already, return Occupied.
        //           If the address is already registered return AlreadyRegistered
        //           If the address was accepted return True
        [OperationContract(IsOneWay = false)]
        DebriefState SetDebriefingSystemVer2(string address, bool isAVS2Server);

        // A simulator instructor can use this function to release the connection to the current debrief system
        [OperationContract(IsOneWay = false)]
        bool ReleaseDebriefingSystem(string address);

        // ---------------------------------------------
        // Instructor device and debrief system related operations
        // ---------------------------------------------
        [OperationContract(IsOneWay = false)]
        void ReportInstructorDevice(String sessionId, String hostName, String manufacturer, String model, String serialNr, String uuid);

        // ---------------------------------------------
        // Master instructor specific functions - only available for premier instructor masters
        // ---------------------------------------------

        [OperationContract(IsOneWay = true)]
        void ModifyWindowProperties(string aClientId, string aWindowId, SetWindowPropertyEnum aVisible, SetWindowPropertyEnum aFloating, SetWindowPropertyEnum aActive, SetWindowPropertyEnum aEnabled, SetWindowPropertyEnum aSelected);

        /// <summary>
        /// This is one-way like ModifyWindowProperties, so the caller gets no reply or fault. The
        /// matching client callback, ModifyWindowLayoutCallback, takes the same layout string
        /// without the client id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ModifyWindowLayout(string aClientId, string aWindowLayoutXmlFile);
    }

}
