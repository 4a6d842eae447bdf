// Stand-in for AVS2 (avs2_lib): the status that the debrief system publishes on the simulator as XML
// (the "debriefing status" parameter), read by 013's SessionManager and shown by 006's StatusLib.
using System;
using System.Collections.Generic;

namespace AVS2
{
    /// <summary>A warning of the debrief system: its kind (a <see cref="NotificationType"/> id) and text.</summary>
    public class Warning
    {
        public Guid Id { get; set; }
        public string Message { get; set; }
    }

    /// <summary>A recording device of the debrief system (camera, microphone, ...) and its last message.</summary>
    public class DeviceStatus
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
    }

    /// <summary>The debrief system's status: whether it records, its devices and its warnings.</summary>
    public class SimViewStatus
    {
        public bool IsRecording { get; set; }
        public List<DeviceStatus> Devices { get; set; } = new List<DeviceStatus>();
        public List<Warning> Warnings { get; set; } = new List<Warning>();
    }
}
