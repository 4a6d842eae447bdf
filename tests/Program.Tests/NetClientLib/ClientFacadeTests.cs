/*
 * Feeds hand-built packets into the ClientFacade singleton and checks a buffered receive job.
 * Packets arrive through ProcessReceivedPacket, the receive content filter decides which are kept,
 * and nothing reaches the callback until ProcessBufferedData flushes the job. A gap in packet
 * numbers raises the job's loss notification. The finally block removes the connections and
 * restores filter 0x01 so the singleton is left as found.
 */
namespace Program.Tests.NetClientLib
{
    using System.Collections.Generic;
    using NetDataLib;
    using Program.Tests.SimulatorServer;
    using Xunit;

    /// <summary>
    /// Tests in the same xUnit collection share its fixture and never run in parallel with each
    /// other.
    /// </summary>
    [Collection(SimulatorCollection.Name)]
    public class ClientFacadeTests
    {
        private static DataPacket Packet(string job, uint number)
        {
            var packet = new DataPacket();
            packet.mJobData.mName = job;
            packet.mJobData.mPacketNr = number;
            // A round trip through CompressedDataPacket, so the facade gets the same form a real
            // received packet would have.
            return new CompressedDataPacket(packet).GetDataPacket(true);
        }

        [Fact]
        public void BufferedJobReportsLostPacketsAndTheFilterDropsDataWhileDisconnected()
        {
            var facade = ClientFacade.sGet();
            var received = new List<uint>();
            var lost = new List<string>();
            var job = facade.AddReceiveJob(null, "Vitals|FORMATTER_XML", p => { received.Add(p.mJobData.mPacketNr); return 0; }, true, FormatterType.FORMATTER_XML);
            job.mNotifyWhenPackageLoss += lost.Add;
            try
            {
                facade.SetReceiveContentFilter(0x01);
                // Under filter 0x01 this packet is dropped; it is missing from the delivered
                // numbers.
                facade.ProcessReceivedPacket(Packet("Vitals|FORMATTER_XML", 1));
                facade.SetReceiveContentFilter(0xC3);
                facade.ProcessReceivedPacket(Packet("Vitals|FORMATTER_XML", 2));
                facade.ProcessReceivedPacket(Packet("Vitals|FORMATTER_XML", 3));
                // Number 4 is skipped, which makes the job report one loss under its name.
                facade.ProcessReceivedPacket(Packet("Vitals|FORMATTER_XML", 5));
                // The job is buffered, so the callback has run for none of the kept packets yet.
                Assert.Empty(received);
                facade.ProcessBufferedData("Vitals|FORMATTER_XML");

                Assert.Equal(new uint[] { 2, 3, 5 }, received);
                Assert.Equal(new[] { "Vitals|FORMATTER_XML" }, lost);
            }
            finally
            {
                facade.RemoveAllConnections();
                facade.SetReceiveContentFilter(0x01);
            }
        }
    }
}
