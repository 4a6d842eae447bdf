/*
 * Appends timestamped "time;name;value" lines for parameter values to one text file at a time.
 * Start opens the file and ends any earlier logging, Log writes only while a file is open, and
 * Stop closes it. One lock guards the writer and the path, so lines from several threads do not
 * interleave.
 */
using System;
using System.Globalization;
using System.IO;

namespace NetDataLib
{
    /// <summary>
    /// Logs simulator parameter values while enabled: one "time;name;value" line each, appended to a text file.
    /// </summary>
    public class ParameterLogger
    {
        private static readonly ParameterLogger sThis = new ParameterLogger();
        private readonly object mLock = new object();
        private StreamWriter mWriter;

        public static ParameterLogger Get()
        {
            return sThis;
        }

        public bool LoggingEnabled
        {
            get { lock (mLock) return mWriter != null; }
        }

        /// <summary>The file logged to, or null.</summary>
        public string FilePath { get; private set; }

        public void Start(string aFilePath)
        {
            lock (mLock)
            {
                // Stop takes the same lock again, which the lock allows on the thread that holds
                // it; appending with AutoFlush puts each line in the file at once.
                Stop();
                mWriter = new StreamWriter(aFilePath, true) { AutoFlush = true };
                FilePath = aFilePath;
            }
        }

        public void Log(string aParameterName, string aValue)
        {
            lock (mLock)
            {
                mWriter?.WriteLine(DateTime.Now.ToString("O", CultureInfo.InvariantCulture) + ";" + aParameterName + ";" + aValue);
            }
        }

        public void Stop()
        {
            lock (mLock)
            {
                mWriter?.Dispose();
                mWriter = null;
                FilePath = null;
            }
        }
    }
}
