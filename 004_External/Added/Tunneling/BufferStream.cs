using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace InventoryEngine.Shared.Tunneling
{
    /// <summary>
    /// A pipe between two threads: what one writes (Write, Enqueue) the other reads (Read, Dequeue) in the same order.
    /// A writer waits while the buffer holds maxLength bytes, at most writeTimeout milliseconds; a reader waits for data
    /// while the pipe is open, at most readTimeout milliseconds. Once closed, readers get what is left and then the end.
    /// </summary>
    public class BufferStream : Stream
    {
        private readonly object sync = new object();
        private readonly Queue<byte[]> chunks = new Queue<byte[]>();
        private readonly int maxLength;
        private readonly int writeTimeout;
        private readonly int readTimeout;
        private int chunkOffset;
        private long buffered;
        private long writeLength;
        private long readLength;
        private bool closed;

        public BufferStream(int maxLength, int writeTimeout, int readTimeout)
        {
            this.maxLength = maxLength;
            this.writeTimeout = writeTimeout;
            this.readTimeout = readTimeout;
        }

        /// <summary>False once closed.</summary>
        public bool IsOpen
        {
            get { lock (sync) return !closed; }
        }

        /// <summary>Bytes written and not yet read.</summary>
        public bool HasData
        {
            get { lock (sync) return buffered > 0; }
        }

        /// <summary>Bytes written so far.</summary>
        public long WriteLength
        {
            get { lock (sync) return writeLength; }
        }

        /// <summary>Bytes read so far.</summary>
        public long ReadLength
        {
            get { lock (sync) return readLength; }
        }

        public void Enqueue(byte[] data)
        {
            Write(data, 0, data.Length);
        }

        /// <summary>
        /// Takes up to maxBytes written bytes, waiting for some while the pipe is open (an empty array if none came).
        /// </summary>
        public byte[] Dequeue(int maxBytes)
        {
            lock (sync)
            {
                waitForData(false);
                byte[] data = new byte[Math.Min(buffered, maxBytes)];
                take(data, 0, data.Length);
                return data;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (count <= 0) return;
            lock (sync)
            {
                DateTime limit = DateTime.UtcNow.AddMilliseconds(writeTimeout);
                while (!closed && buffered > 0 && buffered + count > maxLength)
                {
                    int wait = (int)(limit - DateTime.UtcNow).TotalMilliseconds;
                    if (wait <= 0) throw new TimeoutException("The buffer stayed full for " + writeTimeout + " ms.");
                    Monitor.Wait(sync, wait);
                }
                if (closed) throw new IOException("The buffer stream is closed.");

                byte[] chunk = new byte[count];
                Buffer.BlockCopy(buffer, offset, chunk, 0, count);
                chunks.Enqueue(chunk);
                buffered += count;
                writeLength += count;
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>
        /// Reads what was written, waiting for it while the pipe is open; 0 at the end.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (sync)
            {
                waitForData(true);
                return take(buffer, offset, (int)Math.Min(buffered, count));
            }
        }

        private void waitForData(bool throwOnTimeout)
        {
            DateTime limit = DateTime.UtcNow.AddMilliseconds(readTimeout);
            while (buffered == 0 && !closed)
            {
                int wait = (int)(limit - DateTime.UtcNow).TotalMilliseconds;
                if (wait <= 0)
                {
                    if (throwOnTimeout) throw new TimeoutException("No data came for " + readTimeout + " ms.");
                    return;
                }
                Monitor.Wait(sync, wait);
            }
        }

        private int take(byte[] buffer, int offset, int count)
        {
            int done = 0;
            while (done < count)
            {
                byte[] chunk = chunks.Peek();
                int n = Math.Min(chunk.Length - chunkOffset, count - done);
                Buffer.BlockCopy(chunk, chunkOffset, buffer, offset + done, n);
                done += n;
                chunkOffset += n;
                if (chunkOffset == chunk.Length)
                {
                    chunks.Dequeue();
                    chunkOffset = 0;
                }
            }
            buffered -= done;
            readLength += done;
            Monitor.PulseAll(sync);
            return done;
        }

        protected override void Dispose(bool disposing)
        {
            lock (sync)
            {
                closed = true;
                Monitor.PulseAll(sync);
            }
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
