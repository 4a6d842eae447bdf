/*
 * Writes and reads parameter values on a MemoryStream at its current position. Each Push method
 * appends one value; each Get method reads one, advancing the position, and returns false without
 * changing aValue when too few bytes remain. Reads check the remaining length before taking
 * anything, so a failed read leaves the position where it was; a string whose length prefix was
 * read but whose bytes are missing is rewound to before the prefix.
 */
using System;
using System.IO;
using System.Text;

namespace NetDataLib
{
    /// <summary>
    /// The binary layout of parameter data: integers in the machine's (little-endian) byte order, one byte per bool, doubles as 4-byte floats,
    /// strings as an int byte count and their UTF-8 bytes. Serialized data travels in strings of DefaultEncoding,
    /// which maps each of the 256 byte values to one char and back.
    /// </summary>
    public static class DataSerialization
    {
        /// <summary>
        /// Code page 28591 is ISO-8859-1, whose chars U+0000 to U+00FF match the byte values one to
        /// one, so bytes survive the trip through a string.
        /// </summary>
        public static readonly Encoding DefaultEncoding = Encoding.GetEncoding(28591);

        public static void PushUShortOntoStream(MemoryStream aStream, ushort aValue)
        {
            // BitConverter uses the machine's byte order; exactly 2 bytes are written, as 4 are
            // for an int.
            aStream.Write(BitConverter.GetBytes(aValue), 0, 2);
        }

        public static void PushIntOntoStream(MemoryStream aStream, int aValue)
        {
            aStream.Write(BitConverter.GetBytes(aValue), 0, 4);
        }

        public static void PushBoolOntoStream(MemoryStream aStream, bool aValue)
        {
            aStream.WriteByte(aValue ? (byte)1 : (byte)0);
        }

        public static void PushDoubleOntoStream(MemoryStream aStream, double aValue)
        {
            // The value is narrowed to float, keeping about seven significant digits.
            aStream.Write(BitConverter.GetBytes((float)aValue), 0, 4);
        }

        public static void PushStringOntoStream(MemoryStream aStream, string aValue)
        {
            // A null string is written as an empty one and reads back as "".
            var bytes = Encoding.UTF8.GetBytes(aValue ?? "");
            PushIntOntoStream(aStream, bytes.Length);
            aStream.Write(bytes, 0, bytes.Length);
        }

        public static bool GetUShortFromStream(MemoryStream aStream, ref ushort aValue)
        {
            var bytes = Read(aStream, 2);
            if (bytes == null)
            {
                return false;
            }
            aValue = BitConverter.ToUInt16(bytes, 0);
            return true;
        }

        public static bool GetIntFromStream(MemoryStream aStream, ref int aValue)
        {
            var bytes = Read(aStream, 4);
            if (bytes == null)
            {
                return false;
            }
            aValue = BitConverter.ToInt32(bytes, 0);
            return true;
        }

        public static bool GetBoolFromStream(MemoryStream aStream, ref bool aValue)
        {
            var bytes = Read(aStream, 1);
            if (bytes == null)
            {
                return false;
            }
            // Any nonzero byte reads as true.
            aValue = bytes[0] != 0;
            return true;
        }

        public static bool GetDoubleFromStream(MemoryStream aStream, ref double aValue)
        {
            var bytes = Read(aStream, 4);
            if (bytes == null)
            {
                return false;
            }
            // The float is widened back to double, so 0.1 returns as about 0.100000001490116.
            aValue = BitConverter.ToSingle(bytes, 0);
            return true;
        }

        public static bool GetStringFromStream(MemoryStream aStream, ref string aValue)
        {
            int length = 0;
            // Kept so that a string whose bytes are missing, or whose length is negative, leaves
            // the stream as it was found.
            var start = aStream.Position;
            if (!GetIntFromStream(aStream, ref length))
            {
                return false;
            }
            var bytes = length < 0 ? null : Read(aStream, length);
            if (bytes == null)
            {
                aStream.Position = start;
                return false;
            }
            aValue = Encoding.UTF8.GetString(bytes);
            return true;
        }

        /// <summary>True when both values serialize to the same bytes.</summary>
        public static bool IsDoubleSameWithinSerializedPrecision(double aFirst, double aSecond)
        {
            // Compares after the same narrowing to float the write does: 0.1 and 0.1000000001 give
            // the same float, so true.
            return (float)aFirst == (float)aSecond;
        }

        private static byte[] Read(MemoryStream aStream, int aCount)
        {
            // Checking first means a short stream is never partly read.
            if (aStream.Length - aStream.Position < aCount)
            {
                return null;
            }
            var bytes = new byte[aCount];
            aStream.Read(bytes, 0, aCount);
            return bytes;
        }
    }
}
