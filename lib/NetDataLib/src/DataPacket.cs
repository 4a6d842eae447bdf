using System;
using System.IO;
using System.IO.Compression;

namespace NetDataLib
{
    /// <summary>The job a packet belongs to and its running number within that job.</summary>
    [Serializable]
    public class JobData
    {
        public string mName;
        public uint mPacketNr;
    }

    /// <summary>The contents of a packet: what it holds and how, and the bytes.</summary>
    [Serializable]
    public class ContentsData
    {
        public string mName;
        public ContentsType mType = ContentsType.BINARY;
        public string mFormatterVersion;
        public LayoutKind mLayoutKind;
        private byte[] mBinary = new byte[0];

        public void SetBinary(byte[] aData)
        {
            mBinary = aData ?? new byte[0];
        }

        public byte[] GetBinary()
        {
            return mBinary;
        }
    }

    /// <summary>One transmission of a job's data.</summary>
    [Serializable]
    public class DataPacket
    {
        public JobData mJobData = new JobData();
        public ContentsData mContentsData = new ContentsData();
    }

    /// <summary>
    /// A DataPacket as the server sends it from NetData version 1.1 on: its fields GZip-compressed, with the packet
    /// version beside them. A receiver that checks the version refuses packets newer than this library reads.
    /// </summary>
    [Serializable]
    public class CompressedDataPacket
    {
        public static readonly Version NetDataVersion = new Version(1, 1);

        private byte[] mData;
        private Version mPacketVersion;

        public CompressedDataPacket(DataPacket aPacket)
        {
            mPacketVersion = NetDataVersion;
            var memory = new MemoryStream();
            using (var zip = new GZipStream(memory, CompressionMode.Compress))
            using (var writer = new BinaryWriter(zip))
            {
                var contents = aPacket.mContentsData;
                writer.Write(aPacket.mJobData.mName ?? "");
                writer.Write(aPacket.mJobData.mPacketNr);
                writer.Write(contents.mName ?? "");
                writer.Write((int)contents.mType);
                writer.Write(contents.mFormatterVersion ?? "");
                writer.Write((int)contents.mLayoutKind);
                writer.Write(contents.GetBinary().Length);
                writer.Write(contents.GetBinary());
            }
            mData = memory.ToArray();
        }

        public DataPacket GetDataPacket(bool aCheckVersion)
        {
            return GetDataPacket(aCheckVersion, null);
        }

        /// <param name="aPacketVersion">The version the message gave, for packets of servers that don't stamp it; null: the packet's own.</param>
        public DataPacket GetDataPacket(bool aCheckVersion, Version aPacketVersion)
        {
            var version = aPacketVersion ?? mPacketVersion;
            if (aCheckVersion && version != null && version > NetDataVersion)
            {
                throw new NotSupportedException("Packet version " + version + " is newer than NetData version " + NetDataVersion);
            }
            var packet = new DataPacket();
            using (var reader = new BinaryReader(new GZipStream(new MemoryStream(mData), CompressionMode.Decompress)))
            {
                packet.mJobData.mName = reader.ReadString();
                packet.mJobData.mPacketNr = reader.ReadUInt32();
                packet.mContentsData.mName = reader.ReadString();
                packet.mContentsData.mType = (ContentsType)reader.ReadInt32();
                packet.mContentsData.mFormatterVersion = reader.ReadString();
                packet.mContentsData.mLayoutKind = (LayoutKind)reader.ReadInt32();
                packet.mContentsData.SetBinary(reader.ReadBytes(reader.ReadInt32()));
            }
            return packet;
        }
    }
}
