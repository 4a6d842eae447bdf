// Stand-in for Windows.Storage.Streams (Windows Runtime): a byte buffer and a reader over it.
using System;

namespace Windows.Storage.Streams
{
	public interface IBuffer
	{
		uint Length { get; }
	}

	public class Buffer : IBuffer
	{
		internal readonly byte[] bytes;

		public Buffer(params byte[] bytes)
		{
			this.bytes = bytes;
		}

		public uint Length => (uint)bytes.Length;
	}

	public class DataReader : IDisposable
	{
		private readonly byte[] bytes;
		private int position;

		private DataReader(byte[] bytes)
		{
			this.bytes = bytes;
		}

		public static DataReader FromBuffer(IBuffer buffer)
		{
			return new DataReader(((Buffer)buffer).bytes);
		}

		/// <summary>Fills value with the next value.Length bytes.</summary>
		public void ReadBytes(byte[] value)
		{
			if (bytes.Length - position < value.Length) throw new ArgumentOutOfRangeException(nameof(value), "not enough bytes left in the buffer");
			System.Buffer.BlockCopy(bytes, position, value, 0, value.Length);
			position += value.Length;
		}

		public void Dispose()
		{
		}
	}
}
