using System;
using NetCommonLib;

namespace NetDataLib
{
    /// <summary>Shows the exceptions the simulator passes to its clients.</summary>
    public class ExceptionHandling
    {
        internal const string ServerSource = "Server";

        public void ReportReceivedException(ExceptionData aException)
        {
            Log.Info("Exception from the server: " + aException);
            ClientWarningManager.get().Report(aException, ServerSource);
        }
    }

    /// <summary>
    /// The client's side of exception handling: whether the connection to the simulator is up, and the call that
    /// passes this client's exceptions to it. A network exception marks the connection down until Initialize.
    /// </summary>
    public class ExceptionHandlingClient : ExceptionHandling
    {
        private static readonly ExceptionHandlingClient sThis = new ExceptionHandlingClient();

        [ThreadStatic]
        private static bool tSending;

        private Func<ExceptionData, long> mSetException;
        private volatile bool mConnected;

        public static ExceptionHandlingClient sGet()
        {
            return sThis;
        }

        public void Initialize(Func<ExceptionData, long> aSetException)
        {
            mSetException = aSetException;
            mConnected = true;
        }

        public void ReportNetworkException()
        {
            mConnected = false;
        }

        public bool IsConnected()
        {
            return mConnected;
        }

        internal void SendToServer(ExceptionData aException)
        {
            var setException = mSetException;
            if (!mConnected || setException == null || tSending)
            {
                return;
            }
            tSending = true;
            try
            {
                setException(aException);
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not pass an exception to the server");
            }
            finally
            {
                tSending = false;
            }
        }
    }
}
