/*
 * Session mode flags and recording event kinds for simulator sessions.
 */
using System;

namespace InstructorApplication
{
    [Flags]
    internal enum SessionModeEnum
    {
        PatientCase = 1,
        Scenario = 2,
        RQID = 4,
        /// <summary>
        /// The values are single bits and combine bitwise; Scenario | RQID gives 6.
        /// </summary>
        QCPR = 16
    }
    
    internal enum RecordingEvent
    {
        UNDEFINED,
        INIT,
        RECORD,
        RESTART,
        STOP,
        STOP_IGNORE,
        PAUSE,
        RESUME,
        DEBRIEF
    }
    
}
