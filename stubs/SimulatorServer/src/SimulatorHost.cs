// Stand-in for the simulator host: opens the RPC service where the polling clients look for it
// (http://<address>:15020/SapsManikinService) and the file-transfer service (net.tcp://<address>:15023/SapsFileTransferService, as the clients derive it),
// bound to the given address only.
using System;
using System.ServiceModel;
using System.Xml;
using NetFileLib.Wcf;
using NetRpcLib.Wcf;

namespace SimulatorServer
{
    public class SimulatorHost : IDisposable
    {
        public const int RpcPort = 15020;
        public const int FilePort = 15023;

        private readonly string mAddress;
        private ServiceHost mRpcHost;
        private ServiceHost mFileHost;

        public SimulatorHost(string aAddress)
        {
            mAddress = aAddress;
            Service = new SimulatorService();
            Files = new FileStore();
        }

        public SimulatorService Service { get; private set; }

        public FileStore Files { get; private set; }

        public void Open()
        {
            mRpcHost = new ServiceHost(Service);
            mRpcHost.AddServiceEndpoint(typeof(ISapsManikinServiceBase),
                new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact, MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max },
                "http://" + mAddress + ":" + RpcPort + "/SapsManikinService");
            mFileHost = new ServiceHost(Files);
            mFileHost.AddServiceEndpoint(typeof(IFileTransferService),
                new NetTcpBinding(SecurityMode.None) { HostNameComparisonMode = HostNameComparisonMode.Exact, MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max },
                "net.tcp://" + mAddress + ":" + FilePort + "/SapsFileTransferService");
            mRpcHost.Open();
            mFileHost.Open();
        }

        public void Dispose()
        {
            Close(mRpcHost);
            Close(mFileHost);
        }

        private static void Close(ServiceHost aHost)
        {
            if (aHost == null)
            {
                return;
            }
            try
            {
                aHost.Close();
            }
            catch (Exception)
            {
                aHost.Abort();
            }
        }
    }
}
