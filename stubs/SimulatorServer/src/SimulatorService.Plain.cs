// Stand-in for the simulator (see SimulatorService.cs): every operation beyond parameters, subscriptions, clients
// and alive data answers plainly, with an empty or default value, and changes nothing.
using System;
using System.Collections.Generic;
using NetCommonLib;
using NetDataLib;
using NetRpcLib;
using NetRpcLib.Wcf;

namespace SimulatorServer
{
    public partial class SimulatorService
    {
        public void MasterIsQuitting() { }
        public void SetServerTime(System.DateTime utcTime, System.DateTime localTime, int bias, DayLightInfo standardPeriod, DayLightInfo daylightSavingPeriod) { }
        public int GetAvailableDiskSpacePercentage(char drive) => default(int);
        public void traceParameter(string aParameterId, int aParameterType, bool traceOn) { }
        public void setReporterName(string aReporterName) { }
        public void setEventReportingRole(string aRoleName) { }
        public bool easyGetBool(string aid, string alocation) => default(bool);
        public int easyGetInt(string aid, string alocation) => default(int);
        public double easyGetDouble(string aid, string alocation) => default(double);
        public string easyGetGString(string aid, string alocation) => "";
        public double getProfileDefaultDouble(string aid) => default(double);
        public bool[] getProfileBooleans(string[] ids) => new bool[0];
        public int[] getProfileIntegers(string[] ids) => new int[0];
        public double[] getProfileDoubles(string[] ids) => new double[0];
        public void addMediaAction(MediaAction xa, MediaAction.MediaType type) { }
        public bool updateDelayedMediaAction(MediaActionUpdate xa, MediaAction.MediaType type) => default(bool);
        public void prepareForNewSession() { }
        public int startScenario(string aScenarioName, string aUserId, string aProfileName, string aClientMasterId) => default(int);
        public int getSimulationID() => default(int);
        public void restartScenario(string aUserId, string aClientMasterId) { }
        public int switchTheme(string aThemeName) => default(int);
        public void orderVenousBloodTest(int panels, int[] individualLabs) { }
        public MediaAction[] getMedia(MediaAction.MediaType type) => new MediaAction[0];
        public MediaAction[] getMediaDelayed(MediaAction.MediaType type) => new MediaAction[0];
        public PendingRFID getCurrentRFIDTag() => null;
        public void setNumericParameter(int numId, int val1, int val2, int val3, int seconds, int trendshape) { }
        public void setECG31(EcgAction ecgData) { }
        public EcgAction syncECGDataStructs(bool running) => null;
        public void SetWaitEcgData(EcgAction _waitEcgData) { }
        public PatientDescription[] getPatients() => new PatientDescription[0];
        public ModelControlVariable[] getModelControlVariables() => new ModelControlVariable[0];
        public void startPatient(string aPatientName, string aProfileName, string aClientMasterId) { }
        public void restartPatient(string aClientMasterId) { }
        public bool endDrugAdministration(int indexKey) => default(bool);
        public bool changeDrugAdministration(int indexKey, double newRate, double newCapTotal, bool putOnHold) => default(bool);
        public InfusionInfo[] getActiveInfusions() => new InfusionInfo[0];
        public NebulizerInfo[] getActiveNebulizers() => new NebulizerInfo[0];
        public DermalInfo[] getActiveDermals() => new DermalInfo[0];
        public ProbableEvent[] getProbableEvents() => new ProbableEvent[0];
        public EventInfo[] getEventInfos(string[] eventIds) => new EventInfo[0];
        public EventInfo[] getAllKnownEventInfos() => new EventInfo[0];
        public string getEventsViewAsXML() => "";
        public void changeLogElement(int elementId, string newXMLRepresentation) { }
        public void logComment(string comment, LogArgument[] arguments) { }
        public void registerSessionBookmark() { }
        public void logInstructorFeedback(string msg, LogArgument[] arguments) { }
        public void eventOccurred(EventValue eventWithValues) { }
        public void drugEventOccurred(UnifiedDrugAdministration drugEvent) { }
        public void compositeEventOccurred(string compositeEventId, EventValue[] eventsWithValues) { }
        public void eventChecked(uint key, EventValue eventWithValues) { }
        public void drugEventChecked(uint key, UnifiedDrugAdministration drugEvent) { }
        public void compositeEventChecked(uint key, string compositeEventId, EventValue[] eventsWithValues) { }
        public void compositeEventsChecked(uint key, string compositeEventId, EventKeyAndValues[] eventsWithValues) { }
        public int getElapsedScenarioTime() => default(int);
        public List<string> getAuscultationPresets(string presetParamId) => new List<string>();
        public int getTrendLength(int TrendID) => default(int);
        public int getTrendPlayedLength(int TrendID) => default(int);
        public bool isTrendRunning(int TrendID) => default(bool);
        public void startHandler(string handlerName) { }
        public void stopHandler(int handlerId) { }
        public void startTrend(int TrendID) { }
        public void stopTrend(int TrendID) { }
        public void restartTrend(int TrendID) { }
        public void pauseTrend(int TrendID) { }
        public void resumeTrend(int TrendID) { }
        public void pauseAllTrends() { }
        public void resumeAllTrends() { }
        public int addTrendFromClient(string trendNameFullPath) => default(int);
        public ExecutionMode getExecutionMode() => default(ExecutionMode);
        public bool isBleedingSession() => default(bool);
        public string[] getLabReport(string reportType) => new string[0];
        public bool removeUnprocessedLabReport(string reportId) => default(bool);
        public NamedId[] getRunningTrends() => new NamedId[0];
        public NamedId[] getRunningHandlers() => new NamedId[0];
        public string[] getMonitorLayoutNames() => new string[0];
        public void setMonitorLayout(string layoutName) { }
        public string[] getFilesInDirectory(string path, bool recursive, string filter) => new string[0];
        public BaseboardPacket[] BaseboardRead() => new BaseboardPacket[0];
        public void BaseboardWrite(byte classId, byte msgId, byte[] data) { }
        public void BaseboardSimulatePackage(byte classId, byte msgId, byte[] data) { }
        public void BaseboardSetState(uint state, bool enable) { }
        public uint BaseboardGetState() => default(uint);
        public void BaseboardSetReadTimeout(int timeout) { }
        public string[] GetUserDefinedVariables() => new string[0];
        public string[] GetUserDefinedVariableChoices(string name) => new string[0];
        public string GetUserDefinedVariableValue(string name) => "";
        public int SetUserDefinedVariableValue(string name, string value) => default(int);
        public int SetUserDefinedVariableValueTrend(string name, double value, int seconds, int trendshape) => default(int);
        public int SetUserDefinedVariableSubscription(string name, bool subscribe) => default(int);
        public StateInfo[] GetAvailableStates() => new StateInfo[0];
        public void SetActiveState(int stateId, int durationSeconds, string trendCurveEnumName) { }
        public void MoveState(int stateIdToMove, int toIndex) { }
        public void SetWaitingForShocksState(int stateId, int nrShocksNeeded, int shockThreshold) { }
        public ExtendedStateInfo GetResponsesInState(int stateId) => null;
        public void UpdateState(ExtendedStateInfo newStateInfo, String language) { }
        public int CreateState(String newName, String language) => default(int);
        public void DeleteState(int stateId) { }
        public string CreateScenarioFileFromCurrentStates() => "";
        public string[] GetSupportedHWFeatures() => new string[0];
        public MDNSServiceItemBase[] UpdateMDNSDiscovery(bool listenToMDNS) => new MDNSServiceItemBase[0];
        public string GetBestIP(String[] list) => "";
        public bool SetDebriefingSystem(string address, bool isAVS2Server) => default(bool);
        public DebriefState SetDebriefingSystemVer2(string address, bool isAVS2Server) => null;
        public bool ReleaseDebriefingSystem(string address) => default(bool);
        public void ReportInstructorDevice(String sessionId, String hostName, String manufacturer, String model, String serialNr, String uuid) { }
        public void ModifyWindowProperties(string aClientId, string aWindowId, SetWindowPropertyEnum aVisible, SetWindowPropertyEnum aFloating, SetWindowPropertyEnum aActive, SetWindowPropertyEnum aEnabled, SetWindowPropertyEnum aSelected) { }
        public void ModifyWindowLayout(string aClientId, string aWindowLayoutXmlFile) { }
    }
}
