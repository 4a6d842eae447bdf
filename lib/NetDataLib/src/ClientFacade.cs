using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using NetDataLib.Client;

namespace NetDataLib
{
    /// <summary>
    /// The client's receiving end: the jobs it receives data for, by job name, and the filter of the content kinds
    /// it accepts now (one bit per ContentsType: bit n for kind n).
    /// </summary>
    public class ClientFacade
    {
        private static readonly ClientFacade sThis = new ClientFacade();
        private readonly Dictionary<string, DataTransmitJob> mJobs = new Dictionary<string, DataTransmitJob>();
        private volatile int mReceiveContentFilter = 0x01;

        public static ClientFacade sGet()
        {
            return sThis;
        }

        /// <summary>
        /// Where clients keep their optimization lists (the parameter lists they subscribe to at start), one folder
        /// per program: the appSetting "optimizationFolder" (relative to the program's folder), by default under the
        /// user's local application data.
        /// </summary>
        public static string OptimizationFolder
        {
            get
            {
                var setting = ConfigurationManager.AppSettings["optimizationFolder"];
                if (string.IsNullOrEmpty(setting))
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OptimizationLists");
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
            }
        }

        public void SetReceiveContentFilter(int aFilter)
        {
            mReceiveContentFilter = aFilter;
        }

        public DataTransmitJob AddReceiveJob(string aUri, string aJobName, DataPacketDelegate aDataPacketDelegate, bool aBuffered, FormatterType aFormatter)
        {
            if (string.IsNullOrEmpty(aJobName) || aDataPacketDelegate == null)
            {
                return null;
            }
            lock (mJobs)
            {
                var job = new DataTransmitJob(aUri, aJobName, aDataPacketDelegate, aBuffered, aFormatter);
                mJobs[aJobName] = job;
                return job;
            }
        }

        public DataTransmitJob GetJob(string aJobName)
        {
            lock (mJobs)
            {
                DataTransmitJob job;
                return aJobName != null && mJobs.TryGetValue(aJobName, out job) ? job : null;
            }
        }

        public void RemoveAllConnections()
        {
            lock (mJobs)
            {
                mJobs.Clear();
            }
        }

        /// <summary>Hands a packet that arrived to its job, unless the filter refuses its kind.</summary>
        public void ProcessReceivedPacket(DataPacket aPacket)
        {
            if (aPacket == null || (mReceiveContentFilter & (1 << (int)aPacket.mContentsData.mType)) == 0)
            {
                return;
            }
            var job = GetJob(aPacket.mJobData.mName);
            if (job == null)
            {
                Log.Info("ClientFacade: packet for unknown job " + aPacket.mJobData.mName);
                return;
            }
            job.Receive(aPacket);
        }

        public void ProcessBufferedData(string aJobName)
        {
            GetJob(aJobName)?.ProcessBufferedData();
        }
    }
}
