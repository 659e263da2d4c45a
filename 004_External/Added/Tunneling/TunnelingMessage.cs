using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using InventoryEngine.Shared.Communication;

namespace InventoryEngine.Shared.Tunneling
{
    /// <summary>
    /// One exchange of a service tunneled over HTTP: the client posts a message with the next piece of its request stream
    /// and gets one back with the next piece of the response stream, with the progress and any service objects sent aside.
    /// Messages of one tunnel (service name and session guid) are numbered from 0 in each direction.
    /// Wire form (BinaryWriter, UTF-8): a kind byte (1 message, 2 error); a message then holds ServiceName, SessionGuid (16 bytes),
    /// Index, Open, Status (a has-value flag and the text), ProcessedRequestFactor, ProcessedResponseFactor, Content (length
    /// and bytes) and the service objects (count, then each as length and binary serialization); an error holds its text.
    /// </summary>
    public class TunnelingMessage
    {
        private const byte KIND_MESSAGE = 1;
        private const byte KIND_ERROR = 2;

        public readonly string ServiceName;
        public readonly Guid SessionGuid;
        public readonly int Index;
        /// <summary>The sender has more to send.</summary>
        public bool Open;
        public byte[] Content = new byte[0];
        public string Status;
        public double ProcessedRequestFactor;
        public double ProcessedResponseFactor;
        public readonly Queue<ServiceObject> service_objects = new Queue<ServiceObject>();

        public TunnelingMessage(string serviceName, Guid sessionGuid, int index)
        {
            ServiceName = serviceName;
            SessionGuid = sessionGuid;
            Index = index;
        }

        /// <summary>
        /// Checks that the message belongs to the tunnel and comes in its turn.
        /// </summary>
        public void Validate(string serviceName, Guid sessionGuid, int expectedIndex)
        {
            if (ServiceName != serviceName || SessionGuid != sessionGuid)
                throw new TunnelingException("The message belongs to the tunnel " + ServiceName + "/" + SessionGuid + ", not to " + serviceName + "/" + sessionGuid + ".");
            if (Index != expectedIndex)
                throw new TunnelingException("Message " + Index + " came where message " + expectedIndex + " was expected.");
        }

        public void WriteMessage(Stream stream)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(KIND_MESSAGE);
                writer.Write(ServiceName ?? "");
                writer.Write(SessionGuid.ToByteArray());
                writer.Write(Index);
                writer.Write(Open);
                writer.Write(Status != null);
                if (Status != null) writer.Write(Status);
                writer.Write(ProcessedRequestFactor);
                writer.Write(ProcessedResponseFactor);
                byte[] content = Content ?? new byte[0];
                writer.Write(content.Length);
                if (content.Length > 0) writer.Write(content); // Mono's response stream refuses an empty write (offset out of range)
                ServiceObject[] objects;
                lock (service_objects) objects = service_objects.ToArray();
                writer.Write(objects.Length);
                foreach (ServiceObject obj in objects)
                {
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        new BinaryFormatter().Serialize(buffer, obj);
                        writer.Write((int)buffer.Length);
                        writer.Write(buffer.ToArray());
                    }
                }
                writer.Flush();
            }
        }

        /// <summary>
        /// Reads a message; an error written by <see cref="WriteException"/> is thrown as a TunnelingException.
        /// </summary>
        public static TunnelingMessage ReadMessage(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                byte kind = reader.ReadByte();
                if (kind == KIND_ERROR) throw new TunnelingException(reader.ReadString());
                if (kind != KIND_MESSAGE) throw new TunnelingException("Not a tunneling message.");

                TunnelingMessage message = new TunnelingMessage(reader.ReadString(), new Guid(reader.ReadBytes(16)), reader.ReadInt32());
                message.Open = reader.ReadBoolean();
                message.Status = reader.ReadBoolean() ? reader.ReadString() : null;
                message.ProcessedRequestFactor = reader.ReadDouble();
                message.ProcessedResponseFactor = reader.ReadDouble();
                message.Content = readBytes(reader, reader.ReadInt32());
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                    using (MemoryStream buffer = new MemoryStream(readBytes(reader, reader.ReadInt32())))
                        message.service_objects.Enqueue((ServiceObject)new BinaryFormatter().Deserialize(buffer));
                return message;
            }
        }

        /// <summary>
        /// Writes an error in place of a message.
        /// </summary>
        public static void WriteException(Stream stream, Exception error)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(KIND_ERROR);
                writer.Write(error.Message ?? error.ToString());
                writer.Flush();
            }
        }

        private static byte[] readBytes(BinaryReader reader, int length)
        {
            byte[] data = reader.ReadBytes(length);
            if (data.Length != length) throw new EndOfStreamException("The tunneling message ended early.");
            return data;
        }
    }

    /// <summary>
    /// A tunnel failed: a message out of turn, or an error of the other side.
    /// </summary>
    [Serializable]
    public class TunnelingException : Exception
    {
        public TunnelingException(string message) : base(message) { }

        protected TunnelingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
