/*
 * The logging calls applications make. Each of the four levels has a format-with-arguments form
 * and a message-with-exception form, and Config returns the settings the logger was built from.
 */
using System;
using Lleap.Common.Logger.Models;

namespace Lleap.Common.Logger
{
    public interface ILogger
    {
        Configuration Config { get; }

        void Debug(string format, params object[] args);
        void Debug(string message, Exception exception);
        void Info(string format, params object[] args);
        void Info(string message, Exception exception);
        void Warn(string format, params object[] args);
        void Warn(string message, Exception exception);
        void Error(string format, params object[] args);
        void Error(string message, Exception exception);
    }
}
