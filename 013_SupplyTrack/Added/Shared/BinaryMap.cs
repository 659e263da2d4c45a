// Written for the build: no first-commit file holds BinaryMap. UrlParameter<T> encodes a URL parameter's value into one
// (subclasses fill it by name) and writes it to, or reads it back from, the stream it formats: a map of names to texts in
// binary form (count, then name and value of each entry).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SupplyTrack.Tools
{
    public class BinaryMap : Dictionary<string, string>
    {
        public void Write(Stream outputStream)
        {
            BinaryWriter writer = new BinaryWriter(outputStream, Encoding.UTF8);
            writer.Write(Count);
            foreach (KeyValuePair<string, string> entry in this)
            {
                writer.Write(entry.Key);
                writer.Write(entry.Value != null);
                if (entry.Value != null) writer.Write(entry.Value);
            }
            writer.Flush();
        }

        public static BinaryMap Read(Stream inputStream)
        {
            BinaryReader reader = new BinaryReader(inputStream, Encoding.UTF8);
            BinaryMap map = new BinaryMap();
            for (int count = reader.ReadInt32(); count > 0; count--)
            {
                string key = reader.ReadString();
                map[key] = reader.ReadBoolean() ? reader.ReadString() : null;
            }
            return map;
        }
    }
}
