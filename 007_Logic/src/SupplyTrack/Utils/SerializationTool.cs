/*
 * Turns an object graph into a byte array with BinaryFormatter and back again. The objects must be
 * marked serializable. On reading, the result is cast to T, so a type mismatch throws.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace SupplyTrack.Tools
{
    public static class SerializationTool
    {
        public static byte[] SerializeBinary(object obj)
        {
            BinaryFormatter binForm = new BinaryFormatter();
            using (MemoryStream memStream = new MemoryStream())
            {
                binForm.Serialize(memStream, obj);
                return memStream.ToArray();
            }
        }

        public static T DeserializeBinary<T>(byte[] data)
        {
            BinaryFormatter binForm = new BinaryFormatter();
            using (MemoryStream memStream = new MemoryStream(data))
            {
                return (T)binForm.Deserialize(memStream);
            }
        }
    }
}
