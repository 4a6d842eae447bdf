/*
 * Tests of the client proxy against the simulator service. Connect opens a polling connection as
 * an Instructor client, and each test that connects calls DisconnectAll in a finally block. The
 * tests cover the connection state, connecting where no server listens, the version a stored
 * parameter value gets, and file transfer through the same connection.
 */
namespace Program.Tests.NetRpcLib
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using NetDataLib;
    using global::NetRpcLib.Wcf.Client;
    using Program.Tests.SimulatorServer;
    using Xunit;

    [Collection(SimulatorCollection.Name)]
    public class SapsManikinProxyTests
    {
        private static SapsManikinProxy Connect()
        {
            // usePolling is set before connecting. With it, the proxy reports CanCallback as
            // false.
            var proxy = new SapsManikinProxy { usePolling = true };
            Assert.Equal(0, proxy.ConnectToServer(SimulatorFixture.RpcAddress, ClientType.Instructor));
            return proxy;
        }

        [Fact]
        public void ConnectsByPollingAndGetsAliveData()
        {
            var proxy = Connect();
            try
            {
                Assert.True(proxy.IsConnected);
                Assert.False(proxy.CanCallback);
                // The alive data names the sender by this machine's host name.
                Assert.Equal(Dns.GetHostName(), proxy.GetServerAliveData().mSender);
                Assert.Contains(proxy.getRegisteredClientInfos(), c => c.ClientType == ClientType.Instructor);
            }
            finally
            {
                proxy.DisconnectAll();
            }
            Assert.False(proxy.IsConnected);
        }

        [Fact]
        public void ConnectingWhereNothingListensReturnsMinusOne()
        {
            var proxy = new SapsManikinProxy { usePolling = true };

            // ConnectToServer returns -1 when nothing answers. The proxy then stays unconnected
            // and has no alive data.
            Assert.Equal(-1, proxy.ConnectToServer("net.tcp://127.0.0.2:15021/SapsManikinService", ClientType.Instructor));
            Assert.False(proxy.IsConnected);
            Assert.Null(proxy.GetServerAliveData());
        }

        [Fact]
        public void ParameterValueRoundTripsWithTheNextVersion()
        {
            var proxy = Connect();
            try
            {
                // The value is built as version 0 followed by the int -2, the same form the
                // parameter tests use.
                var stream = new MemoryStream();
                DataSerialization.PushUShortOntoStream(stream, 0);
                DataSerialization.PushIntOntoStream(stream, -2);
                var value = DataSerialization.DefaultEncoding.GetString(stream.ToArray());

                // Each SetParameterValue stores the value under the next version. The first read
                // carries version 1 and the second version 2, while the part after the two version
                // characters stays as sent.
                Assert.Equal(0, proxy.SetParameterValue("RoundTrip", 2, value));
                var first = proxy.GetParameterValue("RoundTrip", 2);
                Assert.Equal(0, proxy.SetParameterValue("RoundTrip", 2, value));
                var second = proxy.GetParameterValue("RoundTrip", 2);

                Assert.Equal(value.Substring(2), first.Substring(2));
                // As bytes, the two version prefixes are 1,0 and then 2,0: each ushort takes two
                // one-byte characters, low byte first.
                Assert.Equal(new byte[] { 1, 0, 2, 0 }, DataSerialization.DefaultEncoding.GetBytes(first.Substring(0, 2) + second.Substring(0, 2)));
            }
            finally
            {
                proxy.DisconnectAll();
            }
        }

        [Fact]
        public void FileTransferClientUploadsAndDownloads()
        {
            var proxy = Connect();
            var local = Path.GetTempFileName();
            var back = Path.GetTempFileName();
            try
            {
                // 150000 random bytes from a generator seeded with 1, so every run sends the same
                // data.
                var data = new byte[150000];
                new Random(1).NextBytes(data);
                File.WriteAllBytes(local, data);
                var client = proxy.GetFileTransferClient();
                long uploaded = 0;
                // The progress callback keeps the last byte count reported for an upload and
                // leaves the count unchanged for a download.
                client.SetTransferProgressCallback((direction, name, bytes, length) => uploaded = direction == NetFileLib.Wcf.Client.FileTransferClient.TransferDirection.Upload ? bytes : uploaded);

                Assert.True(client.UploadFileAndWait(local, "Debrief/session.log"));
                // A file the server does not have yields a null entry in the information array,
                // and downloading it returns false.
                var info = client.GetFileInformation(new[] { "Debrief/session.log", "missing.txt" });
                Assert.True(client.DownloadFileAndWait("Debrief/session.log", back));

                Assert.Equal(data.Length, uploaded);
                Assert.Equal(data.Length, info[0].Length);
                // The checksum the server reports is the MD5 hash of the uploaded bytes.
                Assert.Equal(System.Security.Cryptography.MD5.Create().ComputeHash(data), info[0].checksum);
                Assert.Null(info[1]);
                Assert.Equal(data, File.ReadAllBytes(back));
                Assert.False(client.DownloadFileAndWait("missing.txt", back));
            }
            finally
            {
                proxy.DisconnectAll();
                File.Delete(local);
                File.Delete(back);
            }
        }
    }
}
