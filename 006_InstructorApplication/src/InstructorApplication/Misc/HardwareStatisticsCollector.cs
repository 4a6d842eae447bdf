/*
 * Keeps one HardwareStatistics object filled from two server-mirrored string parameters: one
 * carries statistics XML parsed by Parse3GData, the other carries JSON lifetime counters.
 * ConnectionObtained must run first, since it creates both parameters, attaches the change
 * handlers and runs each handler once for any value already present. Only the XML handler raises
 * hardwareStatisticsChangedEvent and sets the shared manual-reset event; the JSON handler just
 * replaces the object. RequestStatistics either triggers a fresh XML update and waits up to 10
 * seconds for that event, or returns the object as it stands.
 */
using NetDataLib;
using NetParamLibCS;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NetClientLib;
using SapsCommonResources;
using Newtonsoft.Json.Linq;

namespace InstructorApplication.Misc
{
  class HardwareStatisticsCollector
  {
    private static string ParameterListName = ObsaVex.SessionManager.GetApplicationParameterListName("CL");
    private const int hardwareStatsCollectionTimeoutMs = 10000;
    /// <summary>
    /// Manual-reset, so once the XML handler sets it, it stays set until RequestStatistics resets
    /// it; WaitForPendingData relies on this.
    /// </summary>
    private ManualResetEvent hardwareStatisticsReceivedEvent = new ManualResetEvent(false);
    /// <summary>
    /// Shared by both handlers and returned to callers; null until either parameter has delivered
    /// data.
    /// </summary>
    private HardwareStatistics currentHardwareStatistics;
    private ParameterDocValue<string> simMan3GHardwareStatsDoc;
    private ParameterDocValue<string> linkboxHardwareStatsDoc;
    private const string VS2_MANIKIN_LIFETIME_DATA = "manikin_lifetime_data";
    private const string VS2_LIFETIME_COMPRESSION_COUNTER = "lifetime_compression_counter";
    private const string VS2_LIFETIME_VENTILATION_COUNTER = "lifetime_ventilation_counter";
    private const string VS2_LIFETIME_SESSION_COMPRESSION_COUNTER = "lifetime_training_session_compression_counter";
    private const string VS2_LIFETIME_SESSION_VENTILATION_COUNTER = "lifetime_training_session_ventilation_counter";
    private const string VS2_TRAINING_SESSION_TIME = "lifetime_training_session_time_s";
    private const string VS2_LIFETIME_UPTIME = "lifetime_uptime_s";


    public delegate void HardwareStatisticsCallbackDelegate(HardwareStatistics stats);
    public event HardwareStatisticsCallbackDelegate hardwareStatisticsChangedEvent;

    public bool IsCollectingFrom3G { get; set; }
    public void ConnectionObtained(INetClient initializedNetClient)
    {
      try
      {
        // A parameter of another type makes the cast throw, which is logged below; if the call
        // returns null, no listener is added and the handler's null check makes the first call a
        // no-op.
        simMan3GHardwareStatsDoc = (ParameterDocValue<string>)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "SAPS_ManikinStatistics", ParameterType.StringVal);
        simMan3GHardwareStatsDoc?.AddValueListener(SimMan3GHardwareStatisticsChanged);
        SimMan3GHardwareStatisticsChanged(null, new EventArgs());
      }
      catch (Exception e)
      {
        ClientWarningManager.get().addDataToLocalLog("Error subscribing to SAPS_ManikinStatistics: " + e?.ToString());
      }

      // Each subscription has its own try block, so a failure on the XML parameter does not stop
      // the JSON one from being set up.
      try
      {
        linkboxHardwareStatsDoc = (ParameterDocValue<string>)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "MM manikinLifetimeData", ParameterType.StringVal);
        linkboxHardwareStatsDoc?.AddValueListener(LinkboxHardwareStatisticsChanged);
        // Invalid JSON already in the parameter makes JObject.Parse throw here, and this block
        // logs it.
        LinkboxHardwareStatisticsChanged(null, new EventArgs());
      }
      catch (Exception e)
      {
        ClientWarningManager.get().addDataToLocalLog("Error subscribing to MM manikinLifetimeData: " + e?.ToString());
      }

    }

    public async Task<HardwareStatistics> RequestStatisticsAsync()
    {
      return await RequestStatistics();
    }

    public Task<HardwareStatistics> RequestStatistics()
    {
      var timeoutMs = hardwareStatsCollectionTimeoutMs;
      // The wait runs inside a started task so the caller is not blocked; the result is null after
      // a timeout or exception.
      return Task<HardwareStatistics>.Factory.StartNew(
        () => {
          try
          {
            if (IsCollectingFrom3G && simMan3GHardwareStatsDoc != null)
            {
              // The lock serialises concurrent requests so one request's Reset cannot clear a
              // signal another is waiting on; the handler does not take this lock, so it can still
              // set the event while a request waits inside it.
              lock (this.hardwareStatisticsReceivedEvent)
              {
                hardwareStatisticsReceivedEvent.Reset();
                ClientWarningManager.get().addDataToLocalLog("Hardware stats requested");

                // The handler ignores both "*" and "?", so neither write sets the event; only a
                // later, different value does.
                simMan3GHardwareStatsDoc.paramValue = "*";
                simMan3GHardwareStatsDoc.paramValue = "?";
                // After 10 seconds without a signal, control falls through to the timeout log and
                // null is returned.
                if (hardwareStatisticsReceivedEvent.WaitOne(TimeSpan.FromMilliseconds(timeoutMs)))
                {
                  ClientWarningManager.get().addDataToLocalLog("Hardware stats received");
                  return this.currentHardwareStatistics;
                }
              }
            }
            else
            {
              // When not collecting from the XML source, the current object is returned without
              // waiting; it may be null or hold only JSON-derived values.
              return this.currentHardwareStatistics;
            }
          }
          catch (Exception e)
          {
            ClientWarningManager.get().addDataToLocalLog("Hardware stats error : " + e?.ToString());
          }
          ClientWarningManager.get().addDataToLocalLog("Hardware stats timed out");
          return null;
        });
    }
    
    
    private void SimMan3GHardwareStatisticsChanged(object sender, EventArgs args)
    {
      // Placeholder values written by RequestStatistics are skipped here, so they neither trigger
      // parsing nor release a waiting request.
      if (simMan3GHardwareStatsDoc == null ||
        simMan3GHardwareStatsDoc?.paramValue == "?" ||
        simMan3GHardwareStatsDoc?.paramValue == "" ||
        simMan3GHardwareStatsDoc?.paramValue == "*")
        return;
      ClientWarningManager.get().addDataToLocalLog("Hardware stats received");
      // The existing object is reused, including one created by the JSON handler, and Parse3GData
      // clears its dictionaries, so anyone holding it sees the new contents.
      if (currentHardwareStatistics == null)
      {
        currentHardwareStatistics = new HardwareStatistics();
      }
      currentHardwareStatistics.Parse3GData(simMan3GHardwareStatsDoc?.paramValue);
      currentHardwareStatistics.ValueIntOrNull("TimeSinceStartMs");

      // Subscribers run synchronously before the event is set, so they see the parsed data before
      // a waiting request is released.
      if (hardwareStatisticsChangedEvent != null)
      {
        hardwareStatisticsChangedEvent(currentHardwareStatistics);
      }
      hardwareStatisticsReceivedEvent.Set();
    }

    private void LinkboxHardwareStatisticsChanged(object sender, EventArgs args)
    {
      if (string.IsNullOrEmpty(linkboxHardwareStatsDoc?.paramValue))
        return;

      // A new object is created on every JSON update, so earlier references keep the old values;
      // its Rtf stays empty.
      currentHardwareStatistics = new HardwareStatistics();
      var doc = JObject.Parse(linkboxHardwareStatsDoc?.paramValue);
      JToken stats;
      // For {"manikin_lifetime_data":{"lifetime_compression_counter":1200}}, only
      // Values["CompNum"] = 1200 is set; counters missing from the object are skipped.
      if (doc.TryGetValue(VS2_MANIKIN_LIFETIME_DATA, out stats))
      {
        JObject statsObj = stats as JObject;
        if (statsObj != null)
        {
          SetHardwareStatFromLinkboxData("LifetimeSessionTime", statsObj, VS2_TRAINING_SESSION_TIME);
          SetHardwareStatFromLinkboxData("CompNum", statsObj, VS2_LIFETIME_COMPRESSION_COUNTER);
          SetHardwareStatFromLinkboxData("VentNum", statsObj, VS2_LIFETIME_VENTILATION_COUNTER);
          SetHardwareStatFromLinkboxData("LifetimeCompNum", statsObj, VS2_LIFETIME_SESSION_COMPRESSION_COUNTER);
          SetHardwareStatFromLinkboxData("LifetimeVentNum", statsObj, VS2_LIFETIME_SESSION_VENTILATION_COUNTER);
          SetHardwareStatFromLinkboxData("OnTimePwr", statsObj, VS2_LIFETIME_UPTIME);
        }
      }
    }

    private void SetHardwareStatFromLinkboxData(string key, JObject jsonObject, string parameterName)
    {
      try
      {
        JToken token;
        if (jsonObject.TryGetValue(parameterName, out token))
        {
          // Only scalar tokens are taken; a value that cannot convert to double, such as "abc",
          // throws and is logged, leaving just that key unset.
          JValue value = token as JValue;
          if (value != null)
            this.currentHardwareStatistics.Values[key] = value.Value<double>();
        }
      }
      catch (Exception ex)
      {
        ClientWarningManager.get().addDataToLocalLog("Error setting hardware data from manikin lifetime: " + ex.ToString());
      }
    }

    public bool WaitForPendingData()
    {
      ClientWarningManager.get().addDataToLocalLog("Waiting for pending hardware stats");
      // Waits without resetting the event, so it returns true at once if XML statistics arrived
      // since the last reset, and false after 10 seconds otherwise.
      var got = hardwareStatisticsReceivedEvent.WaitOne(TimeSpan.FromMilliseconds(hardwareStatsCollectionTimeoutMs));
      ClientWarningManager.get().addDataToLocalLog("Pending hardware stats returned: " + got);
      return got;
    }
  }
}
