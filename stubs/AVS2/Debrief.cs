// Stand-in for AVS2 (avs2_lib): the debrief viewer is a separate program that the instructor
// application launches to show a recorded session. Here nothing is launched: each request is
// recorded (Requests) and written to the log, so what the viewer was asked to show can be seen.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace avs
{
    /// <summary>One request to the debrief viewer: which session, from where.</summary>
    public class DebriefRequest
    {
        public string SessionId;
        public int License;
        public string Target;
        public bool FromServer;
    }
}

namespace AVS2
{
    using avs;

    public static class Debrief
    {
        private static readonly List<DebriefRequest> requests = new List<DebriefRequest>();

        /// <summary>What the debrief viewer was asked to show, oldest first.</summary>
        public static IReadOnlyList<DebriefRequest> Requests
        {
            get { lock (requests) return requests.ToArray(); }
        }

        /// <summary>Shows session <paramref name="sessionId"/> of the debrief server at <paramref name="target"/> (host name or IP).</summary>
        public static void startDebriefApp(string sessionId, int license, string target, bool fromServer)
        {
            lock (requests)
            {
                requests.Add(new DebriefRequest { SessionId = sessionId, License = license, Target = target, FromServer = fromServer });
            }
            Trace.TraceInformation("AVS2 debrief viewer (stand-in, not started): session {0}, licence {1}, target {2}", sessionId, license, target);
        }
    }

    /// <summary>The kinds of notification the debriefing system reports, by id.</summary>
    public static class NotificationType
    {
        public static readonly Guid DebriefingSystemLost = new Guid("5a1f3c64-2b8e-4f0d-9c57-0d6e1b2a7f01");
        public static readonly Guid FeatureNotSupported = new Guid("5a1f3c64-2b8e-4f0d-9c57-0d6e1b2a7f02");
        public static readonly Guid DeviceError = new Guid("5a1f3c64-2b8e-4f0d-9c57-0d6e1b2a7f03");

        /// <summary>The notification's name ("DebriefingSystemLost", ...), or its id when unknown.</summary>
        public static string GetNameFromId(Guid id)
        {
            if (id == DebriefingSystemLost) return nameof(DebriefingSystemLost);
            if (id == FeatureNotSupported) return nameof(FeatureNotSupported);
            if (id == DeviceError) return nameof(DeviceError);
            return id.ToString();
        }
    }
}
