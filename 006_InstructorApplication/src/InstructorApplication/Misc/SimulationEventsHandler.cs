/*
 * Turns simulator session activity into telemetry events sent through a shared event-hub handler,
 * and relays queued telemetry data between the manikin and the hub. ConnectionObtained is meant to
 * run first: it hands the network client to the hardware statistics collector, stores the user and
 * organisation ids in the shared context and, for simulators at or above a version threshold,
 * subscribes to two server-mirrored string parameters. The connected, start, lifetime and end
 * methods then build context, manikin and CPR payloads and pass them to the handler. A local map
 * of context values, merged from the session manager's shared context groups, is copied onto each
 * event's Context object by property name or by JSON name. The training session object built at
 * session start is kept, so the end method can fill in its duration.
 */
using Zalrevel.Events.Models;
using Zalrevel.Events.Models.Common;
using Zalrevel.Events.Models.Enums;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using Lleap.EventHub.Handler;
using ElteNoWPF.Manikin_PC_Status;
using static ElteNoWPF.Manikin_PC_Status.ManikinStatus_ViewModel;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using ObsaVex;
using static ObsaVex.MasterManager;
using System.Net.Http;
using SimulatorApi.Model;
using SimulatorApi;
using SimulatorApi.Communication;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using LiquidTechnologies.Runtime;
using NetClientLib;
using NetParamLibCS;
using Lleap.EventHub.Handler.Services;
using Lleap.Common.Configs;
using Lleap.Common.Configs.SharedConfigurations;

namespace InstructorApplication.Misc
{
    /// <summary>
    /// Helper class that encapsulates the handling of simulation events and
    /// the resulting telemetry data events that are being sent.
    /// </summary>
    class SimulationEventsHandler
    {
        /// <summary>
        /// Owns the network-side statistics requests; every method that needs counters awaits
        /// RequestStatisticsAsync on this instance.
        /// </summary>
        private readonly HardwareStatisticsCollector _hardwareStatisticsCollector = new HardwareStatisticsCollector();
        /// <summary>
        /// Snapshot of the collector's result, captured in the continuation of the session start
        /// method.
        /// </summary>
        private HardwareStatistics _hardwareStatisticsAtSessionStart;
        /// <summary>
        /// Static, so it is read from SessionManager once, when the type is first used, and shared
        /// by all instances for both mirror parameters.
        /// </summary>
        private static string ParameterListName = SessionManager.GetApplicationParameterListName("CL");
        /// <summary>
        /// Singleton handler that actually sends events; its ManikinInfo.Context is also the object
        /// AddContext keeps in sync with the local map.
        /// </summary>
        private readonly Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler.LleapSimulationEventHubHandlerService _handler = Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler.LleapSimulationEventHubHandlerService.Instance();
        /// <summary>
        /// Starts at construction time and is reset each time a session start is sent.
        /// </summary>
        private DateTime _sessionStartTime = DateTime.Now;
        /// <summary>
        /// Built when a session starts and stays null until then; the end method only sets
        /// DurationMs when it is not null.
        /// </summary>
        private Zalrevel.Events.Models.Common.TrainingSession _trainingSession = null;
        /// <summary>
        /// Accumulates every context key and value this instance has seen, keyed by whatever name
        /// the sender used (usually a JSON property name of Context); later values for the same key
        /// replace earlier ones.
        /// </summary>
        private Dictionary<string, string> _localContextMap = new Dictionary<string, string>();
        private Lleap.Common.Configs.SharedConfigurations.ITimeouts _timeouts;
        /// <summary>
        /// Mirror of the server's relay request parameter; it stays null when the simulator version
        /// is too old or the subscription failed, and every relay path checks for that.
        /// </summary>
        private ParameterDocValue<string> _iotRelayRequest = null;
        /// <summary>
        /// Mirror of the manikin's system metrics JSON, read into the two boot time fields below.
        /// </summary>
        private ParameterDocValue<string> _iotManikinSystemMetrics = null;
        /// <summary>
        /// Boot times taken from the metrics parameter; both stay null until a metrics value longer
        /// than two characters has been parsed.
        /// </summary>
        private int? _manikinBiosBootTimeMs = null;
        private int? _manikinWinBootTimeMs = null;

        /// <summary>
        /// Connection type strings written into the manikin payload; any connection mode other than
        /// the two LAN modes is reported as WLAN.
        /// </summary>
        private const string CONNECTIONTYPE_LAN = "LAN";
        private const string CONNECTIONTYPE_WLAN = "WLAN";

        private  JsonSerializerSettings _jsonSettings;

        /// <summary>
        /// Forwards to the collector; WaitForPendingData also uses the collector's flag to decide
        /// whether there is anything to wait for.
        /// </summary>
        public bool IsCollectingFrom3G
        {
            get => _hardwareStatisticsCollector.IsCollectingFrom3G;
            set => _hardwareStatisticsCollector.IsCollectingFrom3G = value;
        }

        /// <summary>
        /// Sets up timeouts, the JSON settings for relayed data and a subscription that merges
        /// shared context changes made elsewhere into the local map.
        /// </summary>
        public SimulationEventsHandler()
        {
            _timeouts = new ConfigStore(null, null).Build<ITimeouts>();

            // Ignore skips null members when serialising, and IgnoreAndPopulate fills members
            // missing from relayed JSON with their DefaultValue attribute values.
            _jsonSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate,
                Error = HandleDeserializationError
            };

            // The lambda captures this instance, so the session manager's event keeps it
            // referenced while subscribed; each change is merged by AddContext just like local
            // updates.
            SessionManager.get().IoTSharedContextGroupsChanged += (map) => {
                AddContext(map);
            };
        }

        /// <summary>
        /// Must be called with an already initialised client, before the event methods, because the
        /// statistics requests and the mirror parameters depend on it.
        /// </summary>
        public void ConnectionObtained(INetClient initializedNetClient)
        {
            // The collector gets the client first, so statistics requests made by later methods
            // have a connection to use.
            _hardwareStatisticsCollector.ConnectionObtained(initializedNetClient);

            // Update Aisle context info like userId and organizationId
            Log.Info("Updating ZalrevelConnect context");
            // UpdateSharedContextGroups returns the map that AddContext merges, so the ids reach
            // both the shared context and this handler's context object.
            AddContext(SessionManager.get().UpdateSharedContextGroups(new Dictionary<string, string>
            {
                { GetContextPropertyJsonKey("ZalrevelConnectUserId"), LLEAP.ScenarioCloud.ScenarioCloudManager.Get().GetUserID() },
                { GetContextPropertyJsonKey("ZalrevelConnectOrganisationId"), LLEAP.ScenarioCloud.ScenarioCloudManager.Get().GetOrganzationID() }
            }));

            // Version comparison treats missing build or revision parts as lower than zero, so
            // "8.6" and "8.6.0" fail this check while "8.6.1" passes; a null or unparsable version
            // skips both subscriptions.
            Version versionOk = new Version(8, 6, 0, 0);
            if (Version.TryParse(Simulator.ConnectionResult?.Simulator?.ApplicationVersion, out Version appVersion) && appVersion >= versionOk)
            {
                // Each subscription has its own try block, so a failure on the metrics parameter
                // still lets the relay parameter be set up.
                try
                {
                    _iotManikinSystemMetrics = (ParameterDocValue<string>)NetClientLib.ParameterMaker.sGet()
                            .createServerMirrorParameter(ParameterListName, "iotManikinSystemMetrics", NetParamLibCS.ParameterType.PT_STRING);
                    _iotManikinSystemMetrics?.AddValueListener(OnIotManikinSystemMetricsChanged);
                    // Invoked once by hand so a value already on the server is read without
                    // waiting for the first change notification.
                    OnIotManikinSystemMetricsChanged(null, null);
                }
                catch (Exception ex)
                {
                    Log.Info($"Error setting up subscription of _iotRelayRequest");
                }

                try
                {
                    // The cast assumes the maker returns a string parameter document value; an
                    // invalid cast is caught below and only logged.
                    _iotRelayRequest = (ParameterDocValue<string>)NetClientLib.ParameterMaker.sGet()
                            .createServerMirrorParameter(ParameterListName, "iotRelayRequest", NetParamLibCS.ParameterType.PT_STRING);
                    _iotRelayRequest?.AddValueListener(OnIoTRelayRequestChanged);
                }
                catch (Exception ex)
                {
                    Log.Info($"Error setting up subscription of _iotRelayRequest");
                }
            }
        }

        /// <summary>
        /// Follow-up request produced after a successful relay step and held until a later change
        /// that is not a successful reply, which then writes it back to the parameter.
        /// </summary>
        private string _pendingRequestForMoreRelayData = null;
        /// <summary>
        /// Runs on every change of the relay request parameter; only the master client relays data,
        /// and only when both mirror parameters exist.
        /// </summary>
        private void OnIoTRelayRequestChanged(object sender, EventArgs e)
        {
            try
            {
                if (!SessionManager.get().isMasterClient() || _iotManikinSystemMetrics == null || _iotRelayRequest == null)
                    return;

                // The relay manager parses the current request, calls the upload callback for each
                // item it carries and returns an optional reply plus a success flag.
                var (toReturn, successful) = LLEAP.ClientServer.Util.TelemetryRelayManager.Get().OnRelayRequestChangedOnClient(_iotRelayRequest.paramValue,
                dataUploadFunc: (data, dataType) =>
                {
                    // The callback's return value tells the relay manager whether the item counts
                    // as handled: true for sent, unknown and unparsable items, false only for
                    // other exceptions.
                    try
                    {
                        // The data type string selects the generic event model; a new relayed type
                        // needs its own case here, otherwise it is logged and reported as handled
                        // so it is not retried.
                        switch (dataType)
                        {
                            case "ApplicationSessionStart":
                                // Because the Error setting marks every deserialisation error as
                                // handled, a bad member is usually skipped instead of throwing, so
                                // the event may be sent with that member left at its default.
                                _handler.SendEventAsync(JsonConvert.DeserializeObject<Zalrevel.Events.Models.Base.Event<ApplicationSessionStart>>(data, _jsonSettings));
                                break;
                            case "ApplicationSessionEnd":
                                _handler.SendEventAsync(JsonConvert.DeserializeObject<Zalrevel.Events.Models.Base.Event<ApplicationSessionEnd>>(data, _jsonSettings));
                                break;
                            case "SystemDisk":
                                _handler.SendEventAsync(JsonConvert.DeserializeObject<Zalrevel.Events.Models.Base.Event<Zalrevel.Events.Models.Modules.SystemDisk>>(data, _jsonSettings));
                                break;
                            default:
                                Log.Info("Unkown data type: " + dataType);
                                return true;
                        }
                        return true;
                    }
                    catch (JsonSerializationException jsonEx)
                    {
                        Log.Info($"Error deserializing relayed data : {jsonEx}");
                        // Errors in sending events were handled
                        return true;
                    } 
                    catch (Exception ex)
                    {
                        Log.Info($"Error sending relayed data : {ex}");
                        return false;
                    }
                },
                (Exception error, string str) =>
                {
                    Log.Info(str);
                });

                // A successful reply means more data may follow, so a new send request is prepared
                // and parked for a later change.
                if (toReturn != null && successful)
                {
                    _pendingRequestForMoreRelayData = LLEAP.ClientServer.Util.TelemetryRelayManager.Get().Create3GRelaySendRequest();
                }
                else if (!string.IsNullOrEmpty(_pendingRequestForMoreRelayData))
                {
                    var msg = _pendingRequestForMoreRelayData;
                    _pendingRequestForMoreRelayData = null;
                    // BeginInvoke queues the write on the UI dispatcher and returns at once; the
                    // parameter changes after this handler has finished.
                    System.Windows.Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        _iotRelayRequest.paramValue = msg;
                    }));
                }

                // Queued after any parked request, so when both are written in one pass the
                // pending request goes first and the reply lands last.
                if (toReturn != null)
                {
                    System.Windows.Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        _iotRelayRequest.paramValue = toReturn;
                    }));
                }                
            }
            catch (Exception ex)
            {
                Log.Info($"Error: {ex}");
            }
        }

        /// <summary>
        /// Parses the manikin metrics JSON into the two boot time fields used by
        /// CreateManikinObject.
        /// </summary>
        private void OnIotManikinSystemMetricsChanged(object sender, EventArgs args)
        {
            try
            {

                // Values of two characters or fewer, such as an empty object, are ignored; with a
                // null value the lifted comparison is false, so it reaches the parser, whose
                // exception is caught and logged below.
                if (_iotManikinSystemMetrics == null || _iotManikinSystemMetrics?.paramValue?.Length <= 2)
                    return;
                // Dynamic access returns null for a missing key, which leaves that boot time null,
                // while a non-numeric value throws and is logged.
                dynamic data = Newtonsoft.Json.JsonConvert.DeserializeObject(_iotManikinSystemMetrics.paramValue);
                _manikinBiosBootTimeMs = data["biosBootTimeMs"];   
                _manikinWinBootTimeMs = data["winBootTimeMs"];   
            }
            catch (Exception e) 
            {
                Log.Info("Failed to deserialize iotManikinSystemMetrics: " + e?.ToString());
            }
        }

        /// <summary>
        /// Marks every error as handled, so Json.NET skips the failing member and keeps reading the
        /// rest of the payload.
        /// </summary>
        private void HandleDeserializationError(object sender, ErrorEventArgs errorArgs)
        {
            errorArgs.ErrorContext.Handled = true;
        }

        /// <summary>
        /// Only for manikins whose status manager reports IsSimMan3GType; a new connect id is made
        /// only by the master client on a manikin that is not virtual.
        /// </summary>
        private void CreateConnectId()
        {
            if (Manikin_PC_StatusManager.Instance.IsSimMan3GType)
            {
                // Generate new connect id if we are the master and not a virtual manikin
                if (SessionManager.get().isMasterClient() && !Manikin_PC_StatusManager.Instance.IsVirtualManikin)
                {
                    // A fresh Guid per connection, while the training session id is reset to the
                    // empty Guid until a session start sets the real run id.
                    var newConnectId = Guid.NewGuid();
                    Log.Info("Updating manikin_connect_id to " + newConnectId.ToString());
                    AddContext(SessionManager.get().UpdateSharedContextGroups(new Dictionary<string, string>
                        {
                            { GetContextPropertyJsonKey("ManikinConnectId"), newConnectId.ToString() },
                            { GetContextPropertyJsonKey("TrainingSessionId"), Guid.Empty.ToString() }
                        }));
                }
            }
        }

        /// <summary>
        /// Merges new values into the local map and then copies the whole map, not just the new
        /// keys, onto the handler's context.
        /// </summary>
        private void AddContext(Dictionary<string, string> newContext)
        {
            foreach (var keyValuePair in newContext)
            {
                _localContextMap[keyValuePair.Key] = keyValuePair.Value;
            }

            // If the handler has no manikin info or context yet, only the map is updated and the
            // values are applied on a later call.
            UpdateContextObjectFromMap(_localContextMap, _handler.ManikinInfo?.Context);
        }

        /// <summary>
        /// Returns the JSON name declared by JsonProperty on a Context property, or null when the
        /// property does not exist or has no attribute; callers use the result as a dictionary key,
        /// where a null key throws ArgumentNullException.
        /// </summary>
        public static string GetContextPropertyJsonKey(string contextProperty)
        {
            var propInfo = typeof(Zalrevel.Events.Models.Common.Context).GetProperty(contextProperty);
            if (propInfo == null) return null;

            var attrib = propInfo.GetCustomAttribute<JsonPropertyAttribute>();
            return attrib?.PropertyName;
        }

        /// <summary>
        /// Copies matching map entries onto every public Context property; properties with no
        /// matching key keep their current value.
        /// </summary>
        private void UpdateContextObjectFromMap(Dictionary<string, string> map, Zalrevel.Events.Models.Common.Context context)
        {
            if (context == null) return;
            
            foreach (var property in typeof(Zalrevel.Events.Models.Common.Context).GetProperties())
            {
                var jsonProperty = property.GetCustomAttribute<JsonPropertyAttribute>();
                string valueString = "";
                // The CLR property name is tried first and the JSON name second, so a map holding
                // both keys for one property sets it from the CLR-name entry.
                if (map.TryGetValue(property.Name, out valueString))
                {
                    // SetValue assigns a string, so this only works for string properties of
                    // Context; any other property type that matches a key throws.
                    property.SetValue(context, valueString);
                } else if (jsonProperty != null && map.TryGetValue(jsonProperty.PropertyName, out valueString))
                {
                    property.SetValue(context, valueString);
                }                
            }
        }
        /// <summary>
        /// Builds the manikin payload from the status view model and the last simulator connection
        /// result, with all parts that depend on the connection falling back to null or zero when
        /// there is no result.
        /// </summary>
        private Zalrevel.Events.Models.Common.Manikin CreateManikinObject()
        {
            var manikin = new Zalrevel.Events.Models.Common.Manikin();
            var manikinStatusManager = Manikin_PC_StatusManager.Instance;
            // LAN_and_WLAN and LAN_only both report LAN; every other mode reports WLAN.
            manikin.ConnectionType = manikinStatusManager.manikinStatus_ViewModel.ConnectionMode == ConnectionModes.LAN_and_WLAN
                || manikinStatusManager.manikinStatus_ViewModel.ConnectionMode == ConnectionModes.LAN_only ? CONNECTIONTYPE_LAN : CONNECTIONTYPE_WLAN;

            var manikinStatusVm = manikinStatusManager.manikinStatus_ViewModel;
            manikin.HostAddress = manikinStatusVm.SimulatorIp;
            // ?? binds tighter than ?:, so a missing connection result counts as not a link box
            // and the application version (null in that case) is used; only a link box reports its
            // protocol version.
            manikin.MainApplicationVersion = Simulator.ConnectionResult?.Simulator?.IsSimPadLinkBox ?? false ? Simulator.ConnectionResult?.Simulator?.ProtocolVersion 
                : Simulator.ConnectionResult?.Simulator?.ApplicationVersion;
            manikin.Name = manikinStatusVm.SimulatorName;
            manikin.SerialNumber = manikinStatusVm.SimulatorSerial;
            manikin.MainBoardSerialNumber = manikinStatusVm.MainBoardSerial;
            // Zero when no connection result exists, so a zero here does not mean an instant
            // connection.
            manikin.TimeToConnectMs = Simulator.ConnectionResult?.ConnectionTimeMs ?? 0;
            manikin.Type = GetIoTSimulatorName(SessionManager.get().ManikinType);
            manikin.Uid = null;
            manikin.EthernetMacAddress = Manikin_PC_StatusManager.Instance.GetSimulatorMAC();
            // Uses the boot times cached from the metrics parameter, which stay null until that
            // parameter has a usable value.
            manikin.SystemMetrics = new Zalrevel.Events.Models.Models.Common.SystemMetrics()
            {
                BiosBootTimeMs = _manikinBiosBootTimeMs,
                OsBootTimeMs = _manikinWinBootTimeMs
            };

            return manikin;
        }

        /// <summary>
        /// The member name is sent as the session Type text, so renaming a member changes what the
        /// session start event reports.
        /// </summary>
        public enum TrainingSessionTypeEnum
        {
            Scenario = 0,
            Theme = 1,
            Model = 2
        }

        /// <summary>
        /// Requests hardware statistics and sends a lifetime metrics event built from them; the
        /// returned task finishes only after the send, because the continuation waits on it.
        /// </summary>
        public async Task SendManikinLifetimeEventAsync()
        {         

            CreateManikinObject();

            Log.Info("SendManikinLifetimeEventAsync");

            // If the statistics request faults, reading Result in the continuation throws, which
            // faults the task that is awaited here and surfaces to the caller.
            await _hardwareStatisticsCollector.RequestStatisticsAsync().ContinueWith(res =>
            {           
                // Counters mapped without ?? stay null when the key is missing, while uptime and
                // the training session counters default to zero; uptime is the sum of two keys,
                // for example 3600 and 1200 give 4800.
                _handler.SendManikinLifetimeEventAsync(new Zalrevel.Events.Models.Common.ManikinLifetimeMetrics
                {
                    VentilationCounter = res.Result?.ValueIntOrNull("VentNum"),
                    BabyCriesCounter = null,
                    BatteryChangeCounter = null,
                    CompressionCounter = res.Result?.ValueIntOrNull("CompNum"),
                    ForeignObjectsRemovedCounter = null,
                    PowerOnCounter = res.Result?.ValueIntOrNull("PwrOnNum"),
                    PowerButtonPressCounter = null,
                    SkillguideButtonPressCounter = null,
                    SkillguideRuntimeS = null,
                    UptimeS = (res.Result?.ValueIntOrNull("OnTimePwr") ?? 0) + (res.Result?.ValueIntOrNull("OnTimeBatt") ?? 0),
                    TrainingSessionTimeS = res.Result?.ValueIntOrNull("LifetimeSessionTime") ?? 0,
                    TrainingSessionCompressionCounter = res.Result?.ValueIntOrNull("LifetimeCompNum") ?? 0,
                    TrainingSessionVentilationCounter = res.Result?.ValueIntOrNull("LifetimeVentNum") ?? 0,
                }).Wait();
            });
        }

        /// <summary>
        /// Waits for the simulator name to change from a default view model's value, then sends a
        /// connected event with a freshly built context and manikin object.
        /// </summary>
        public async Task SendTrainingSessionConnectedEventAsync() 
        { 
            // We may need to wait for the correct simulator name to show up, since this is not yet determined on this side.
            string name = new ManikinStatus_ViewModel().SimulatorName;
            // Polls up to 30 times a second apart, blocking the calling thread for up to about
            // thirty seconds; after the last try it goes on with whatever name is current.
            for(int i = 0; i < 30; i++)
            {
                if (Manikin_PC_StatusManager.Instance.manikinStatus_ViewModel.SimulatorName != name)
                    break;
                System.Threading.Thread.Sleep(1000);
            }

            var context = new Zalrevel.Events.Models.Common.Context();

            // CreateConnectId repeats the master check and adds its own manikin type checks, so a
            // connect id is only regenerated when all of them pass.
            if (SessionManager.get().isMasterClient())
            {
                CreateConnectId();
            }

            // Runs after CreateConnectId so a newly generated connect id, already merged into the
            // local map, is part of this event's context.
            UpdateContextObjectFromMap(_localContextMap, context);
            
            // Report manikin Connected Event
            await _handler.SendManikinConnectedEventAsync(new Zalrevel.Events.Models.ManikinConnected()
            {
                Context = context,
                Manikin = CreateManikinObject()
            });
        }

        /// <summary>
        /// Records the start time, publishes scenario, run, user and organisation ids to the shared
        /// context, snapshots hardware statistics, builds the kept training session object and then
        /// asks the relay channel to start sending.
        /// </summary>
        public async Task SendTrainingSessionStartEventAsync(TrainingSessionTypeEnum sessionType, string name,
            string scenarioCloudId, ObsaVex.MasterManager.DebriefSystemTypeEnum debriefer, CprProtocol cprProtocol)
        { 

            // Send Session Start
            Log.Info("SendTrainingSessionStartEventAsync");

            _sessionStartTime = DateTime.Now;
            CreateManikinObject();

            // update global context
            AddContext(SessionManager.get().UpdateSharedContextGroups(new Dictionary<string, string>
					{
                        { GetContextPropertyJsonKey("TrainingScenarioId"),  scenarioCloudId },
                        { GetContextPropertyJsonKey("TrainingSessionId"), SessionManager.get().SessionRunID },

                        { GetContextPropertyJsonKey("ZalrevelConnectUserId"), LLEAP.ScenarioCloud.ScenarioCloudManager.Get().GetUserID() },
                        { GetContextPropertyJsonKey("ZalrevelConnectOrganisationId"), LLEAP.ScenarioCloud.ScenarioCloudManager.Get().GetOrganzationID() }
					}));

            // The session object is created inside the statistics continuation, so it stays null
            // if the statistics request faults.
            await _hardwareStatisticsCollector.RequestStatisticsAsync().ContinueWith(res =>
            {
                _hardwareStatisticsAtSessionStart = res.Result;

                // DurationMs stays null here and is filled by the end method from the session
                // manager's saved time.
                _trainingSession = new Zalrevel.Events.Models.Common.TrainingSession
                {
                    Type = sessionType.ToString(),
                    Name = name,
                    DurationMs = null,
                    ExpectedDurationS = 0,
                    Debriefer = debriefer == ObsaVex.MasterManager.DebriefSystemTypeEnum.None ? null : debriefer.ToString(),
                    NumberOfParticipants = null,
                    CprProtocol = cprProtocol,
                    IsVirtualSimulator = Manikin_PC_StatusManager.Instance.IsVirtualManikin
                };

                // The send task is not awaited, so this method can complete while the start event
                // is still being sent.
                _handler.SendTrainingSessionStartEventAsync(_trainingSession).ConfigureAwait(continueOnCapturedContext: false);
            });


            // Writing a new send request to the mirror parameter asks the manikin side to begin
            // relaying its data; it is skipped when the relay subscription was never set up.
            if (_iotRelayRequest != null)
                _iotRelayRequest.paramValue = LLEAP.ClientServer.Util.TelemetryRelayManager.Get().Create3GRelaySendRequest();
        }

        /// <summary>
        /// Parses the CPR event list and guideline XML, converts them into scoring, settings, score
        /// and statistics payloads, and sends a session end event; every exception is logged and
        /// swallowed, so callers never see a failure.
        /// </summary>
        public async Task SendTrainingSessionEndEventAsync(string cprEventDataString, string cprGuidelinesString)
        {
            try
            {                

                CreateManikinObject();

                Log.Info("SendTrainingSessionEndEventAsync");


                EventList eventList = null;
                Evt cprScoreEvent = null;
                Evt cprStatisticsEvent = null;

                // With no event data the score and statistics payloads are sent as null.
                if (!string.IsNullOrEmpty(cprEventDataString))
                {
                    eventList = new EventList();
                    eventList.FromXml(cprEventDataString);

                    // The loop keeps overwriting, so when several events share a type the last
                    // SCORE and last STATISTICS events are used.
                    foreach (var e in eventList.EvtCol)
                    {
                        if (e.Type == TYPEEvent.SCORE.ToString())
                        {
                            cprScoreEvent = e;
                        }
                        else if (e.Type == TYPEEvent.STATISTICS.ToString())
                        {
                            cprStatisticsEvent = e;
                        }
                    }
                }
                               

                GuideLineSettings cprGuidelines = null;
                if (!string.IsNullOrEmpty(cprGuidelinesString))
                {
                    cprGuidelines = new GuideLineSettings();
                    cprGuidelines.FromXml(cprGuidelinesString);
                }  

                if(_trainingSession != null)
                {
                    // Saved time is multiplied by 1000, so 90 becomes 90000 in DurationMs.
                    _trainingSession.DurationMs = SessionManager.get().SessionSavedTime * 1000;
                }

                // Depth limits use integer division on int?, so a raw value of 6050 becomes 60 and
                // a missing value stays null; the too-deep flag is null when unreadable, otherwise
                // true only for 1.
                var cprScoringGuidelines = cprGuidelines != null ? new Zalrevel.Events.Models.Common.CprScoringGuidelines()
                {
                    Compressions = new Zalrevel.Events.Models.Common.CprScoringGuidelinesCompressions
                    {
                        MaxDepthMm = GetCprGuidelinesIntValue(cprGuidelines.CompressionDepthMax?.Value) / 100,
                        MinDepthMm = GetCprGuidelinesIntValue(cprGuidelines.CompressionDepthMin?.Value) / 100,
                        MaxRateCompPerMinute = GetCprGuidelinesIntValue(cprGuidelines.CompressionRateMax?.Value),
                        MinRateCompPerMinute = GetCprGuidelinesIntValue(cprGuidelines.CompressionRateMin?.Value),
                        TooDeepCompressionActive = GetCprGuidelinesIntValue(cprGuidelines.CompressionTooDeepSetting?.Value).HasValue
                            ? GetCprGuidelinesIntValue(cprGuidelines.CompressionTooDeepSetting?.Value) == 1 : (bool?)null
                    },
                    Ventilations = new Zalrevel.Events.Models.Common.CprScoringGuidelinesVentilations()
                    {
                        MaxVolumeMl = GetCprGuidelinesIntValue(cprGuidelines.VentilationVolumeMax?.Value),
                        MinVolumeMl = GetCprGuidelinesIntValue(cprGuidelines.VentilationVolumeMin?.Value),
                        MaxRateVentPerMinute = GetCprGuidelinesIntValue(cprGuidelines.VentilationRateMaxDuringCPR?.Value),
                        MinRateVentPerMinute = GetCprGuidelinesIntValue(cprGuidelines.VentilationRateMinDuringCPR?.Value)                        
                    }
                } : null;

                // A missing or unreadable hand position value compares false against zero, so
                // IsHandpositionActive is false rather than null in that case.
                var cprSettings = cprGuidelines != null ? new Zalrevel.Events.Models.Common.CprSettings()
                {
                    IsHandpositionActive = GetCprGuidelinesIntValue(cprGuidelines.UsingHandPosForScore?.Value) > 0 ? true : false,
                    HigherLimitScoreLevelPercentage = null,
                    IsTraining5InitialBreathsActive = null,
                    IsTrainingFeedbackActive = null,
                    IsVentilationAudioAlertsActive = null,
                    LowerLimitScoreLevelPercentage = null,
                    MovingAverageScoringMode = null,
                    ScoringMode = Zalrevel.Events.Enums.ScoringMode.BothActuating,
                    UserSelectedCompressionDepthUnits = null
                } : null;

                // Each percentage is read by event parameter type and is null when that parameter
                // is absent or not an integer.
                var cpScoreEvent = cprScoreEvent != null ? new Zalrevel.Events.Models.Common.CprScore()
                {
                    CompressionScorePercentage = GetCprEventIntValue(cprScoreEvent, TYPEEventParam.SCORE_NORM_REG_COMP),
                    FlowFractionPercentage = GetCprEventIntValue(cprScoreEvent, TYPEEventParam.SCORE_FLOW_FRACTION_PERCENTAGE),
                    HintForImprovement = null,
                    IsSessionPassed = null,
                    TotalScorePercentage = GetCprEventIntValue(cprScoreEvent, TYPEEventParam.SCORE_AVG_NOR),
                    VentilationScorePercentage = GetCprEventIntValue(cprScoreEvent, TYPEEventParam.SCORE_NORM_VENT_VOL)
                } : null;

                // Double values are divided without truncation, so a depth of 5250 becomes 52.5;
                // the pause value is multiplied by 1000 and cast, so 2.75 becomes 2750 and null
                // stays null.
                var cprTrainingStatistics = cprStatisticsEvent != null ? new Zalrevel.Events.Models.Common.CprTrainingStatistics()
                {
                    Compressions = new Zalrevel.Events.Models.Common.CprTrainingStatisticsCompressions()
                    {
                        AdequateCompressionRatePercentage = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.NORMAL_COMP_FREQ),
                        AdequateCompressionReleasePercentage = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.NORM_COMP_REL),
                        AdequateDepthPercentage = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.TIME_IN_WANTED_DEPTH),
                        AdequateHandPositionPercentage = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.NORM_HAND_POSITION),
                        AverageCompressionRate = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.AVERAGE_COMP_FREQ),
                        AverageDepthMm = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.AVG_CPR_DEPTH) / 100,
                        AveragePauseTimeMs = (int?)(GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.LONGEST_HAND_OFF) * 1000),
                        AverageCompressionsPerCycleCount = GetCprEventIntValue(cprStatisticsEvent, TYPEEventParam.AVERAGE_COMPS_IN_CYCLE),
                        CompressionCount = GetCprEventIntValue(cprStatisticsEvent, TYPEEventParam.NR_OF_CPR),
                        CompressionDecompressionRatio = null,
                        LongestPauseInSeconds = null,
                        NumberOfHandsOffPauses = null,
                        TooDeepDepthPercentage = null,
                        TooFastCompressionRatePercentage = null,
                        TooShallowDepthPercentage = null,
                        TooSlowCompressionRatePercentage = null
                    },
                    Ventilations = new Zalrevel.Events.Models.Common.CprTrainingStatisticsVentilations()
                    {
                        AdequateVolumePercentage = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.VOID_METTIME_PERCENT),
                        AverageVentilationPauses = null,
                        AverageVentilationsPerCycleCount = null,
                        AverageVolumeMl = GetCprEventDoubleValue(cprStatisticsEvent, TYPEEventParam.LUNG_VOLUME_PERCENT),
                        PercentageVentilationPauses = null,
                        TooLowVolumePercentage = null,
                        VentilationCount = GetCprEventIntValue(cprStatisticsEvent, TYPEEventParam.TOTAL_NR_BREATHS)
                    },
                    Others = new Zalrevel.Events.Models.Common.CprTrainingStatisticsOthers()
                    {
                        AverageShockPauses = null,
                        AverageTimeOfOtherPauses = null,
                        BabyCriesCount = null,
                        ForeignObjectsRemovedCount = null,
                        PercentageOfOtherPauses = null,
                        PercentageShockPauses = null
                    }
                } : null;

                 // The four payloads are handed to the handler as they are, including nulls for
                 // any part whose input string was empty.
                 await _handler.SendTrainingSessionEndEventAsync(cprScoringGuidelines, cprSettings, cpScoreEvent, cprTrainingStatistics).ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                Log.Info("Error sending ssession end: " + ex);
            }
        }

        /// <summary>
        /// Returns the first parameter of the requested type parsed as an integer; if that first
        /// match is not an integer the result is null even when a later match would parse, for
        /// example "4.2" gives null.
        /// </summary>
        private static int? GetCprEventIntValue(Evt e, TYPEEventParam? type)
        {
            if (type == null) return null;
            var typeStr = Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParamToString(type.Value);

            foreach (var param in e.ParamCol)
            {
                if (param.Type == typeStr)
                {
                    int val = 0;
                    if (int.TryParse(param.Value, out val))
                    {
                        return val;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the integer version, but parsing uses the current culture, so the
        /// accepted decimal separator follows the machine's regional settings.
        /// </summary>
        private static double? GetCprEventDoubleValue(Evt e, TYPEEventParam? type)
        {
            if (type == null) return null;
            var typeStr = Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParamToString(type.Value);

            foreach (var param in e.ParamCol)
            {
                if (param.Type == typeStr)
                {
                    double val = 0;
                    if (double.TryParse(param.Value, out val))
                    {
                        return val;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Null, empty or non-integer text such as "abc" gives null, so every guideline field built
        /// from it is optional.
        /// </summary>
        private static int? GetCprGuidelinesIntValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return null;
            int val = 0;
            if (int.TryParse(value, out val))
            {
                return val;
            }
            return null;
        }

        /// <summary>
        /// Maps the session manager's manikin type to the telemetry simulator name; any value
        /// without a case falls back to its own enum member name, so new types are still reported,
        /// just not under a mapped name.
        /// </summary>
        public static string GetIoTSimulatorName(ManikinNameEnum name)
        {
            switch (name)
            {
                case ManikinNameEnum.Laryngoscopy_Trainer:
                    return IoTSimulatorName.Get(IoTSimulator.ALS_Simulator);
                case ManikinNameEnum.MegaCode_Kelly_Adult_Advanced:
                    return IoTSimulatorName.Get(IoTSimulator.MegaCode_Kelly_Advanced);
                case ManikinNameEnum.MegaCode_Kelly_Adult_Basic:
                    return IoTSimulatorName.Get(IoTSimulator.MegaCode_Kelly_Basic);
                case ManikinNameEnum.MegaCode_Kid:
                    return IoTSimulatorName.Get(IoTSimulator.MegaCode_Kid);
                case ManikinNameEnum.Nursing_Anne:
                    return IoTSimulatorName.Get(IoTSimulator.Nursing_Anne);
                case ManikinNameEnum.Nursing_Anne_Head:
                    return IoTSimulatorName.Get(IoTSimulator.Nursing_Anne_Simulator);
                case ManikinNameEnum.Nursing_Baby:
                    return IoTSimulatorName.Get(IoTSimulator.Nursing_Baby);
                case ManikinNameEnum.Premature_Anne:
                    return IoTSimulatorName.Get(IoTSimulator.Premature_Anne);
                case ManikinNameEnum.Resusci_Anne_Advanced_AED:
                    return IoTSimulatorName.Get(IoTSimulator.Resusci_Anne_Advanced_Skilltrainer);
                case ManikinNameEnum.Resusci_Anne_QCPR:
                    return IoTSimulatorName.Get(IoTSimulator.Resusci_Anne_QCPR);
                case ManikinNameEnum.Simulation_Anne_Head:
                    return IoTSimulatorName.Get(IoTSimulator.Resusci_Anne_Simulator);
                case ManikinNameEnum.SimBaby:
                    return IoTSimulatorName.Get(IoTSimulator.SimBaby);
                case ManikinNameEnum.SimJunior:
                    return IoTSimulatorName.Get(IoTSimulator.SimJunior);
                case ManikinNameEnum.SimMan_ALS:
                    return IoTSimulatorName.Get(IoTSimulator.SimMan_ALS);
                case ManikinNameEnum.SimMom:
                    return IoTSimulatorName.Get(IoTSimulator.SimMom);
                case ManikinNameEnum.SimNewB:
                    return IoTSimulatorName.Get(IoTSimulator.SimNewB);
                case ManikinNameEnum.SimNewB_Classic:
                    return IoTSimulatorName.Get(IoTSimulator.SimNewB_Classic);
                case ManikinNameEnum.Sounds_Trainer:
                    return IoTSimulatorName.Get(IoTSimulator.Sounds_Trainer);
                default:
                    return name.ToString();
            }
        }

        /// <summary>
        /// If we're using a 3G type device, we need to give it a little time to transfer all the
        /// pending telemetry data before we put the device into sleep mode/shut it down.
        /// Returns null if we're not using a 3G device, and true if all pending data was
        /// transferred correctly.
        /// </summary>
        public bool? WaitForPendingData()
        {
            if (!_hardwareStatisticsCollector.IsCollectingFrom3G)
                return null;

            // The result is returned exactly as the collector gives it; how long it waits and what
            // counts as complete are decided there.
            return _hardwareStatisticsCollector.WaitForPendingData();
        }
    }
}
