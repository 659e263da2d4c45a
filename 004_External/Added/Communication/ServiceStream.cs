using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace InventoryEngine.Shared.Communication
{
    /// <summary>
    /// The objects of a service request or response between the engine's client and the server, one after another over a stream.
    /// Each object is one frame: its length (Int32, little-endian) and its binary serialization; with a symmetric key (the
    /// external application's) the serialization is AES-encrypted under the SHA-256 of the key, a fresh IV of 16 bytes leading it.
    /// A frame of length 0 (written on Dispose) ends the stream. Objects may be sent from several threads at once.
    /// </summary>
    public class ServiceStream : IDisposable, IEnumerable<ServiceObject>
    {
        private const int MAX_FRAME_LENGTH = 64 * 1024 * 1024;

        private readonly Stream stream;
        private readonly byte[] key;
        private readonly FileAccess access;
        private bool ended;
        private bool disposed;

        public ServiceStream(Stream stream, string key, FileAccess access)
        {
            this.stream = stream;
            this.access = access;
            if (!string.IsNullOrEmpty(key))
                using (SHA256 sha = SHA256.Create())
                    this.key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
        }

        /// <summary>
        /// Writes one object as a frame.
        /// </summary>
        public void SendObject(ServiceObject obj)
        {
            if (access == FileAccess.Read) throw new InvalidOperationException("The service stream is open for reading.");

            byte[] payload;
            using (MemoryStream buffer = new MemoryStream())
            {
                new BinaryFormatter().Serialize(buffer, obj);
                payload = encrypt(buffer.ToArray());
            }

            lock (stream)
            {
                if (disposed) throw new ObjectDisposedException("ServiceStream");
                stream.Write(BitConverter.GetBytes(payload.Length), 0, 4);
                stream.Write(payload, 0, payload.Length);
            }
        }

        /// <summary>
        /// Reads the next object; null once the end frame (or the end of the stream) is reached.
        /// </summary>
        public ServiceObject ReadObject()
        {
            if (access == FileAccess.Write) throw new InvalidOperationException("The service stream is open for writing.");

            byte[] payload;
            lock (stream)
            {
                if (ended) return null;
                byte[] header = read(4, true);
                int length = header == null ? 0 : BitConverter.ToInt32(header, 0);
                if (length == 0)
                {
                    ended = true;
                    return null;
                }
                if (length < 0 || length > MAX_FRAME_LENGTH) throw new InvalidDataException("Invalid service frame length " + length + ".");
                payload = read(length, false);
            }

            using (MemoryStream buffer = new MemoryStream(decrypt(payload)))
                return (ServiceObject)new BinaryFormatter().Deserialize(buffer);
        }

        public IEnumerator<ServiceObject> GetEnumerator()
        {
            for (ServiceObject obj = ReadObject(); obj != null; obj = ReadObject())
                yield return obj;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Ends a written stream with the end frame; the underlying stream stays open.
        /// </summary>
        public void Dispose()
        {
            lock (stream)
            {
                if (disposed) return;
                disposed = true;
                if (access != FileAccess.Read)
                {
                    stream.Write(BitConverter.GetBytes(0), 0, 4);
                    stream.Flush();
                }
            }
        }

        private byte[] read(int length, bool endAllowed)
        {
            byte[] data = new byte[length];
            int done = 0;
            while (done < length)
            {
                int n = stream.Read(data, done, length - done);
                if (n <= 0)
                {
                    if (done == 0 && endAllowed) return null;
                    throw new EndOfStreamException("The service stream ended inside a frame.");
                }
                done += n;
            }
            return data;
        }

        private byte[] encrypt(byte[] data)
        {
            if (key == null) return data;
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (ICryptoTransform transform = aes.CreateEncryptor())
                {
                    byte[] cipher = transform.TransformFinalBlock(data, 0, data.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return result;
                }
            }
        }

        private byte[] decrypt(byte[] data)
        {
            if (key == null) return data;
            using (Aes aes = Aes.Create())
            {
                if (data.Length < 16) throw new InvalidDataException("Invalid service frame.");
                byte[] iv = new byte[16];
                Buffer.BlockCopy(data, 0, iv, 0, 16);
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform transform = aes.CreateDecryptor())
                    return transform.TransformFinalBlock(data, 16, data.Length - 16);
            }
        }
    }
}
