namespace NetDataLib
{
    /// <summary>Receives a data packet of a job; returns the number of entries read, negative on error.</summary>
    public delegate long DataPacketDelegate(DataPacket aPacket);

    /// <summary>Receives a parameter's new value as bytes.</summary>
    public delegate void ByteArrayDelegate(byte[] aData);

    /// <summary>Receives the new value, as bytes, of the parameter at an index of a list.</summary>
    public delegate void ByteArrayIndexDelegate(byte[] aData, int aIndex);

    /// <summary>Fills the contents of a packet to send; returns 0 on success.</summary>
    public delegate long RetrieveContentsDataDelegate(ref ContentsData aContentsData);

    /// <summary>The encoding a client asks the server to send its jobs' data in.</summary>
    public enum FormatterType
    {
        FORMATTER_XML = 1
    }

    /// <summary>The kind of a packet's contents; a client's receive filter holds one bit per kind.</summary>
    public enum ContentsType
    {
        BINARY = 1
    }

    /// <summary>
    /// How a binary parameter list is laid out: BinaryV1 holds the values of all entries in list order,
    /// BinaryV1Enhanced puts each entry's index (ushort) before its value, so it can hold only the changed ones.
    /// </summary>
    public enum LayoutKind
    {
        BinaryV1,
        BinaryV1Enhanced
    }

    /// <summary>The kinds of client that register with the simulator.</summary>
    public enum ClientType
    {
        Instructor,
        LLLE,
        VSLE,
        ILLE,
        PM,
        PERSIST
    }
}
