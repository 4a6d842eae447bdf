using System;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace NetDataLib
{
    /// <summary>A client as it registers with the simulator. Its id is "type|host|process-number".</summary>
    [Serializable]
    public class ClientInfo
    {
        private static int sCount;

        private string mClientId;
        private ClientType mClientType;

        public ClientInfo(ClientType aClientType)
        {
            mClientType = aClientType;
            mClientId = aClientType.ToString() + TextFilter.DataSeparator + HostNameInfo.GetBonjourAndAliveDataName() + TextFilter.DataSeparator +
                        Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref sCount);
        }

        public string ClientId
        {
            get { return mClientId; }
        }

        public ClientType ClientType
        {
            get { return mClientType; }
        }
    }

    /// <summary>The simulator's answer that it is alive: who sent it and when.</summary>
    [Serializable]
    public class AliveData
    {
        public string mSender;
        public DateTime mTimeStamp;
    }

    /// <summary>A message on the manikin's baseboard bus.</summary>
    [Serializable]
    public class BaseboardPacket
    {
        public byte mClassId;
        public byte mMsgId;
        public byte[] mData;
    }

    public static class HostNameInfo
    {
        /// <summary>The computer's own (NetBIOS) name.</summary>
        public static string GetActualComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>The host name this machine announces (Bonjour) and sends in its alive data.</summary>
        public static string GetBonjourAndAliveDataName()
        {
            return Dns.GetHostName();
        }
    }
}
