using System.Collections.Generic;

namespace NetDataLib.Client
{
    public delegate void PackageLossDelegate(string aJobName);

    /// <summary>
    /// A job the client receives data for. Packets are numbered per job; a gap in the numbers means lost packets
    /// and is reported through mNotifyWhenPackageLoss. A buffered job keeps its packets until ProcessBufferedData
    /// (on the thread that owns the parameters); an unbuffered one hands them on at once. The data arrive through
    /// the RPC connection (callbacks or polling), so the job's own URI and formatter are not used.
    /// </summary>
    public class DataTransmitJob
    {
        public PackageLossDelegate mNotifyWhenPackageLoss;

        private readonly string mName;
        private readonly DataPacketDelegate mDataPacketDelegate;
        private readonly bool mBuffered;
        private readonly Queue<DataPacket> mBuffer = new Queue<DataPacket>();
        private uint? mLastPacketNr;

        public DataTransmitJob(string aUri, string aName, DataPacketDelegate aDataPacketDelegate, bool aBuffered, FormatterType aFormatter)
        {
            mName = aName;
            mDataPacketDelegate = aDataPacketDelegate;
            mBuffered = aBuffered;
        }

        public DataPacketDelegate GetDataPacketDelegate()
        {
            return mDataPacketDelegate;
        }

        public void Receive(DataPacket aPacket)
        {
            var packetNr = aPacket.mJobData.mPacketNr;
            var lost = mLastPacketNr.HasValue && packetNr != unchecked(mLastPacketNr.Value + 1);
            mLastPacketNr = packetNr;
            if (lost)
            {
                Log.Info("DataTransmitJob " + mName + ": packets lost before number " + packetNr);
                mNotifyWhenPackageLoss?.Invoke(mName);
            }
            if (!mBuffered)
            {
                mDataPacketDelegate(aPacket);
                return;
            }
            lock (mBuffer)
            {
                mBuffer.Enqueue(aPacket);
            }
        }

        public void ProcessBufferedData()
        {
            while (true)
            {
                DataPacket packet;
                lock (mBuffer)
                {
                    if (mBuffer.Count == 0)
                    {
                        return;
                    }
                    packet = mBuffer.Dequeue();
                }
                mDataPacketDelegate(packet);
            }
        }
    }
}
