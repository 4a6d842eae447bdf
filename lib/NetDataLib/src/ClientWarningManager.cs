/*
 * Gathers a client's error reports in one shared instance reached through get(). The report
 * methods log the message and, for errors and exceptions, build a high-priority ExceptionData and
 * pass it to Report. Report stamps it with this host as sender, turns it into a WarningEventArgs
 * kept in the popup list, raises WarningEvent, and forwards it to the server unless it came from
 * the server. ClearPopupWarning takes warnings off that list and raises ClearWarningsEvent once
 * none remain. Traces and local log data only reach the log.
 */
using System;
using System.Collections.Generic;
using NetCommonLib;

namespace NetDataLib
{
    /// <summary>
    /// Collects what goes wrong in a client: everything goes to the local log; errors and exceptions also become
    /// warnings (WarningEvent) that stay up until cleared, and go to the simulator once the client is connected.
    /// </summary>
    public class ClientWarningManager
    {
        public delegate void ClearWarningsEventHandler(object sender);

        /// <summary>
        /// What a shown warning holds; Time, Title, Text and Priority are fixed in the constructor,
        /// while Source, Target and Stack are set after it.
        /// </summary>
        public class WarningEventArgs : EventArgs
        {
            public WarningEventArgs(string aTime, string aTitle, string aText, ExceptionData.prio_enum aPriority)
            {
                Time = aTime;
                Title = aTitle;
                Text = aText;
                Priority = aPriority;
            }

            public string Time { get; private set; }
            public string Title { get; private set; }
            public string Text { get; private set; }
            public ExceptionData.prio_enum Priority { get; private set; }
            public string Source { get; set; }
            public string Target { get; set; }
            public string Stack { get; set; }
        }

        private static readonly ClientWarningManager sThis = new ClientWarningManager();
        /// <summary>
        /// The warnings still shown; entries are removed only by ClearPopupWarning, and the list
        /// doubles as its own lock.
        /// </summary>
        private readonly List<WarningEventArgs> mPopupWarnings = new List<WarningEventArgs>();

        public event EventHandler<WarningEventArgs> WarningEvent;
        public event ClearWarningsEventHandler ClearWarningsEvent;

        public static ClientWarningManager get()
        {
            return sThis;
        }

        public static string GetTitleString(ExceptionData aException)
        {
            // High, Medium and Low give "Error", "Warning" and "Information"; an id is appended
            // unless it is 0, so High with id 100124 gives "Error 100124".
            var kind = aException.mPriority == ExceptionData.prio_enum.High ? "Error" :
                aException.mPriority == ExceptionData.prio_enum.Medium ? "Warning" : "Information";
            return aException.mExceptionId == 0 ? kind : kind + " " + aException.mExceptionId;
        }

        public void reportException(Exception aException)
        {
            // The exception's own message serves as the warning text.
            reportException(aException, aException.Message);
        }

        public void reportException(Exception aException, string aMessage)
        {
            Log.Error(aException, aMessage);
            // Stack and source are read with ?., so a null exception gives an empty stack and
            // Report falls back to the sender as source.
            Report(new ExceptionData { mText = aMessage, mPriority = ExceptionData.prio_enum.High, mStackTrace = aException?.StackTrace ?? "" }, aException?.Source);
        }

        public void reportError(string aMessage)
        {
            Log.Error(aMessage);
            // With no source, the warning's Source shows this host's name.
            Report(new ExceptionData { mText = aMessage, mPriority = ExceptionData.prio_enum.High }, null);
        }

        public void reportAssert(bool aCondition, string aMessage)
        {
            if (!aCondition)
            {
                reportError("Assertion failed: " + aMessage);
            }
        }

        public void reportTrace(string aMessage)
        {
            // Traces only go to the log and raise no warning.
            Log.Info("Trace: " + aMessage);
        }

        public void addDataToLocalLog(string aMessage)
        {
            Log.Info(aMessage);
        }

        /// <summary>Takes down the warnings with this title or text.</summary>
        public void ClearPopupWarning(string aTitleOrText)
        {
            bool cleared;
            lock (mPopupWarnings)
            {
                // The event is due only when this call removed something and the list is now
                // empty; removing one of several warnings raises nothing.
                cleared = mPopupWarnings.RemoveAll(w => w.Title == aTitleOrText || w.Text == aTitleOrText) > 0 && mPopupWarnings.Count == 0;
            }
            if (cleared)
            {
                // Raised outside the lock so handlers cannot block other callers of the list.
                ClearWarningsEvent?.Invoke(this);
            }
        }

        /// <summary>Shows an exception as a warning; one from this client also goes to the server.</summary>
        internal void Report(ExceptionData aException, string aSource)
        {
            // Overwrites any sender already set, so the warning always names this host.
            aException.mSender = HostNameInfo.GetBonjourAndAliveDataName();
            // The time is the ExceptionData's creation time in the current culture's format.
            var warning = new WarningEventArgs(aException.mTime.ToString(), GetTitleString(aException), aException.mText, aException.mPriority)
            {
                Source = aSource ?? aException.mSender,
                Target = "-",
                Stack = aException.mStackTrace
            };
            lock (mPopupWarnings)
            {
                mPopupWarnings.Add(warning);
            }
            // Raised after the lock is released, for every report, whether or not an equal warning
            // is already shown.
            WarningEvent?.Invoke(this, warning);
            // A warning that came from the server is not sent back to it.
            if (aSource != ExceptionHandling.ServerSource)
            {
                ExceptionHandlingClient.sGet().SendToServer(aException);
            }
        }
    }
}
