/*
 * Keeps one shared view of which client process is the session master and of the master's
 * wall-clock time, using server-mirrored parameters in the session parameter list. The private
 * constructor creates these parameters and adds listeners to the master id and master time. When
 * the master id becomes this process's own id, the process publishes its time format and its local
 * time. When the id becomes empty, subscribers to SessionEndedByOthers are told. A master's
 * published local time becomes an offset to this machine's UTC clock, which getMastersNow and
 * getMastersNowAsString add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using NetParamLibCS;
using NetClientLib;
using NetDataLib;

namespace ObsaVex
{
    /// <summary>
    /// There is one instance per process, reached through get(); it also reports which debriefing
    /// system the session parameters name.
    /// </summary>
    public class MasterManager
    {
        /// <summary>
        /// Result of GetDebriefSystem; None is returned when the debriefing parameter is missing or
        /// empty, or holds a value other than the three names checked.
        /// </summary>
        public enum DebriefSystemTypeEnum
        {
            None            = 0,
            SessionViewer   = 1,
            SimViewServer   = 2,
            SimCapture      = 3
        }

        static private MasterManager sMasterManager = null;
        /// <summary>
        /// Seconds added to this machine's UTC clock to get the master's local wall-clock time. It
        /// starts as this machine's own UTC offset and is replaced when a master publishes its
        /// time.
        /// </summary>
        private int adjustByNowUTCSeconds = 0;

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards, so parameter
        /// creation and listener hookup happen only once.
        /// </summary>
        static public MasterManager get()
        {
            if (sMasterManager == null)
                sMasterManager = new MasterManager();
            return sMasterManager;
        }

        // ----------------- Session and master-manager managment ---------------
        private MasterManager()
        {
            // Each parameter is a client-writable mirror in the session list, so a value written
            // by one client reaches the others.
            masterClientDoc = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.Cn(), ParameterType.CLIENT_WRITE) as ParameterDocValue<string>;
            masterClientDoc.AddValueListener(masterClientDoc_Changed);

            masterLocalTime = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.CO(), ParameterType.CLIENT_WRITE) as ParameterDocValue<int>;
            masterLocalTime.AddValueListener(masterLocalTime_Changed);

            masterTimeFormat = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.Co(), ParameterType.CLIENT_WRITE) as ParameterDocValue<string>;

            // If creating the debriefing-type parameter throws, the exception is swallowed and the
            // field stays null, which every IsUsing check treats as no debriefing system.
            try
            {
                typeOfDebriefingSystem = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName,
                                                                            fa.fk.CP(), ParameterType.CLIENT_WRITE) as ParameterDocValue<string>;
            }
            catch { };

            avs2ServerNameDoc = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.Cp(), ParameterType.CLIENT_WRITE) as ParameterDocValue<string>;

            recordingEventDoc = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.CQ(), ParameterType.CLIENT_WRITE) as ParameterDocValue<int>;
            avs2SessionID = ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, fa.fk.Cq(), ParameterType.CLIENT_WRITE) as ParameterDocValue<string>;

            // DateTime.Now minus DateTime.UtcNow is this machine's UTC offset; for example, UTC+1
            // gives 3600 seconds. Rounding removes the few ticks between the two clock reads.
            TimeSpan ts = DateTime.Now - DateTime.UtcNow;
            int roundedSeconds = (int) Math.Round(ts.TotalSeconds);
            adjustByNowUTCSeconds = roundedSeconds;
        }

        static public string getOwnMasterId()
        {
            // Machine name plus process id, so two processes on one machine get different ids; the
            // separator comes from fa.fk.E().
            return HostNameInfo.GetActualComputerName() + fa.fk.E() + Process.GetCurrentProcess().Id.ToString();
        }

        public void clearMasterId()
        {
            // Writes the reset value without checking who the master is, unlike
            // removeMeAsMasterManager.
            if (masterClientDoc != null)
                masterClientDoc.paramValue = fa.fk.c();
        }

        public void removeMeAsMasterManager()
        {
            // Resets the id only when it equals this process's own id, so it cannot remove another
            // client that has become master.
            if (masterClientDoc != null && masterClientDoc.paramValue.Equals(getOwnMasterId()))
                masterClientDoc.paramValue = fa.fk.c();
        }

        /// <summary>
        /// Backing delegate for SessionEndedByOthers; it is invoked from masterClientDoc_Changed
        /// when the master id becomes empty.
        /// </summary>
        private Action sessionEndedByOthers;
        public event Action SessionEndedByOthers
        {
            add
            {
                Action prevHandler = this.sessionEndedByOthers;
                Action newHandler;
                // Builds the combined delegate from the value last read and swaps it in only if
                // the field still holds that value. If another thread changed the field meanwhile,
                // CompareExchange returns the newer delegate and the loop retries with it, so no
                // concurrent subscription is lost.
                do
                {
                    newHandler = prevHandler;
                    Action newHandlerToAdd = (Action)Delegate.Combine(newHandler,
                                                                           value);

                    prevHandler = System.Threading.Interlocked
                                                  .CompareExchange< Action >(ref this.sessionEndedByOthers,
                                                                             newHandlerToAdd, 
                                                                             newHandler);
                }
                while (prevHandler != newHandler);
            }

            // Uses the same retry loop as add, with Delegate.Remove; removing a handler that is
            // not subscribed leaves the delegate unchanged.
            remove
            {
                Action prevHandler = this.sessionEndedByOthers;
                Action newHandler;
                do
                {
                    newHandler = prevHandler;
                    Action newHandlerToRemove = (Action)Delegate.Remove(newHandler,
                                                                             value);
                    prevHandler = System.Threading.Interlocked
                                                 .CompareExchange< Action >(ref this.sessionEndedByOthers,
                                                                            newHandlerToRemove,
                                                                            newHandler);
                } while (prevHandler != newHandler);
            }
        }

        // This function returns the time that the session master thinks it's now.
        public long getMastersNow()
        {
            DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            double nowSeconds = (DateTime.UtcNow - origin).TotalSeconds;
            // Seconds since the Unix epoch on the UTC clock, plus the offset, give the master's
            // local wall-clock time in the same unit; for example, UTC 1000 with offset 7200
            // returns 8200.
            return (long)Math.Round(nowSeconds) + this.adjustByNowUTCSeconds;
        }

        // https://stackoverflow.com/questions/258709/offset-a-datetime-value-after-deserializing-from-utc
        public String getMastersNowAsString(bool forceSkipSeconds, bool forceUseSeconds)
        {
            // Used when no master time format has been published. Otherwise the pattern is rebuilt
            // from the published one, keeping only the 12/24-hour choice, the seconds and the
            // AM/PM marker.
            string mastersTimeFormat = "hh:mm:ss";
            if (this.masterTimeFormat != null && this.masterTimeFormat.paramValue.Length > 0)
            {
                if (this.masterTimeFormat.paramValue.Contains("tt"))
                {
                    mastersTimeFormat = "hh";   // 12-hour clock format
                }
                else
                {
                    mastersTimeFormat = "HH";   // 24-hour clock format
                }
                mastersTimeFormat = mastersTimeFormat + ":mm";

                // forceUseSeconds wins over forceSkipSeconds; with neither, seconds appear only if
                // the master's pattern has them. For example, a master pattern of h:mm:ss tt gives
                // hh:mm:ss tt, or hh:mm tt with forceSkipSeconds.
                if (forceUseSeconds ||
                    (!forceSkipSeconds && this.masterTimeFormat.paramValue.Contains("ss")))
                {
                    mastersTimeFormat = mastersTimeFormat + ":ss";
                }

                if (this.masterTimeFormat.paramValue.Contains("tt"))
                {
                    mastersTimeFormat = mastersTimeFormat + " tt";
                }
            }
            // The shifted UTC time is formatted with this machine's current culture, so the tt
            // designator follows the local culture, not the master's.
            return (DateTime.UtcNow + TimeSpan.FromSeconds((double)this.adjustByNowUTCSeconds)).ToString(mastersTimeFormat);
        }

        public bool IsUsingDebriefSystem()
        {
            // Any non-empty value counts, including one that GetDebriefSystem maps to None.
            return this.typeOfDebriefingSystem != null && this.typeOfDebriefingSystem.paramValue.Length > 0;
        }

        public bool IsUsingSimCaptureServer
        {
            get 
            {
                return this.typeOfDebriefingSystem != null && this.typeOfDebriefingSystem.paramValue == "SIMCAPTURE";
            }
        }
        public bool IsUsingSimViewServer
        { 
            get 
            {
                return this.typeOfDebriefingSystem != null && this.typeOfDebriefingSystem.paramValue == "SIMVIEW";
            }
        }

        public bool IsUsingSessionViewer
        {
            get
            {
                return this.typeOfDebriefingSystem != null && this.typeOfDebriefingSystem.paramValue == "SESSIONVIEWER";
            }
        }


        /// <summary>
        /// Checks three exact, case-sensitive names in a fixed order; any other value maps to None.
        /// </summary>
        public DebriefSystemTypeEnum GetDebriefSystem()
        {
            if (this.IsUsingSessionViewer)
            {
                return DebriefSystemTypeEnum.SessionViewer;
            }
            else if (this.IsUsingSimViewServer)
            {
                return DebriefSystemTypeEnum.SimViewServer;
            }
            else if (this.IsUsingSimCaptureServer)
            {
                return DebriefSystemTypeEnum.SimCapture;
            }
            return DebriefSystemTypeEnum.None;  // on-manikin training
        }

        /// <summary>
        /// When this process is the master, it publishes its long time pattern and its local
        /// wall-clock seconds for the other clients, whose masterLocalTime_Changed turns them into
        /// an offset.
        /// </summary>
        void masterClientDoc_Changed(object sender, EventArgs e)
        {
            // If this client has taken control of user/student, than update MasterTimeId
            if (this.masterClientDoc != null)
            {
                string masterTimeId = MasterManager.getOwnMasterId();
                bool weAreTheMaster = (this.masterClientDoc.paramValue.Equals(masterTimeId));
                if (weAreTheMaster)
                {
                    System.Globalization.DateTimeFormatInfo dateTimeInfo = System.Globalization.DateTimeFormatInfo.CurrentInfo;
                    this.masterTimeFormat.paramValue = dateTimeInfo.LongTimePattern;

                    // Subtracting a UTC epoch from DateTime.Now ignores the kinds and subtracts
                    // ticks, so this counts local wall-clock time as if it were UTC; for example,
                    // 10:00 UTC at UTC+2 yields the seconds for 12:00.
                    TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    this.masterLocalTime.paramValue = (int)Math.Round(ts.TotalSeconds);
                }
                else
                {
                    // When the master-manager is removed, the string value is empty.
                    // When the network connection is dropped, the value in the parameter will be lost.
                    if (this.masterClientDoc.paramValue.Length == 0)
                    {
                        // The master manager stopped - this sim-client should inform it's caller.
                        if (this.sessionEndedByOthers != null)
                        {
                            // Inform the subscribers that is was another sim-client who did this.
                            this.sessionEndedByOthers();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A zero value counts as a cleared time: the master check runs again, so a master
        /// republishes its format and time, and the offset stays unchanged.
        /// </summary>
        void masterLocalTime_Changed(object sender, EventArgs e)
        {
            if (this.masterLocalTime.paramValue == 0)
            {
                this.masterClientDoc_Changed(null, null);
                return;
            }

            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Offset = master's published local seconds minus this machine's UTC seconds; for
            // example, 8200 published against a local UTC of 1003 gives 7197, which also absorbs
            // clock skew between the machines.
            this.adjustByNowUTCSeconds = this.masterLocalTime.paramValue - (int)Math.Round(ts.TotalSeconds);
        }

        // ---------------------- Param Doc creation -----------------------------

        public ParameterDocValue<String> masterClientDoc  = null;
        /// <summary>
        /// Master's local wall-clock time in seconds since the epoch, as written by the master.
        /// </summary>
        public ParameterDocValue<int> masterLocalTime = null;
        /// <summary>
        /// Master culture's long time pattern; getMastersNowAsString uses only its hour style, its
        /// seconds and its tt marker.
        /// </summary>
        public ParameterDocValue<string> masterTimeFormat = null;
        public ParameterDocValue<string> avs2ServerNameDoc = null;  // This exists if connected to a server running AVS
        public ParameterDocValue<string> typeOfDebriefingSystem = null; // This can be SIMVIEW (or SIMCAPTURE) when SimViewServer (or SimCaptureServer applications are used.
        public ParameterDocValue<int> recordingEventDoc;
        public ParameterDocValue<string> avs2SessionID = null;
    }
}
