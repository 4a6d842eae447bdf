using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Simbox
{
    /// <summary>
    /// A stream that encrypts what is written to it into the inner stream, or decrypts what is read from the inner stream
    /// (AES, CBC, PKCS7 padding). The key is 16, 24 or 32 characters, the IV 16; their UTF-8 bytes are used.
    /// </summary>
    public class Crypt : Stream
    {
        public enum Direction
        {
            Encrypt,
            Decrypt
        }

        private readonly CryptoStream stream;
        private readonly Direction direction;
        private bool finalFlushed;

        public Crypt(Stream inner, Direction direction, string key, string iv)
        {
            this.direction = direction;
            using (Aes aes = Aes.Create())
            {
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                byte[] ivBytes = Encoding.UTF8.GetBytes(iv);
                ICryptoTransform transform = direction == Direction.Encrypt ? aes.CreateEncryptor(keyBytes, ivBytes) : aes.CreateDecryptor(keyBytes, ivBytes);
                stream = new CryptoStream(inner, transform, direction == Direction.Encrypt ? CryptoStreamMode.Write : CryptoStreamMode.Read);
            }
        }

        /// <summary>Writes the last, padded block when encrypting; decrypting has nothing to flush.</summary>
        public void FlushFinal()
        {
            if (direction == Direction.Encrypt && !finalFlushed)
            {
                stream.FlushFinalBlock();
                finalFlushed = true;
            }
        }

        public override bool CanRead { get { return stream.CanRead; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return stream.CanWrite; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { stream.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return stream.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { stream.Write(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                stream.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
