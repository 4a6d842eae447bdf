/*
 * Writes log lines at the INFO or ERROR level to the Trace listeners. Each public overload
 * forwards to Write, which formats the message, appends an optional exception and stamps the line
 * with the local time to the millisecond.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace NetDataLib
{
    /// <summary>The local log: timestamped lines on the trace listeners.</summary>
    public static class Log
    {
        public static void Info(string aFormat, params object[] aArgs)
        {
            Write("INFO", null, aFormat, aArgs);
        }

        public static void Info(Exception aException, string aFormat, params object[] aArgs)
        {
            Write("INFO", aException, aFormat, aArgs);
        }

        public static void Error(string aFormat, params object[] aArgs)
        {
            Write("ERROR", null, aFormat, aArgs);
        }

        public static void Error(Exception aException, string aFormat, params object[] aArgs)
        {
            Write("ERROR", aException, aFormat, aArgs);
        }

        /// <summary>
        /// The format goes through string.Format only when arguments are given, so Info("a {b}") is
        /// written as is, while a call with arguments needs well-formed braces; an exception
        /// follows on its own line in its ToString form.
        /// </summary>
        private static void Write(string aLevel, Exception aException, string aFormat, object[] aArgs)
        {
            var text = aArgs == null || aArgs.Length == 0 ? aFormat : string.Format(CultureInfo.InvariantCulture, aFormat, aArgs);
            if (aException != null)
            {
                text += Environment.NewLine + aException;
            }
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + aLevel + " " + text);
        }
    }
}
