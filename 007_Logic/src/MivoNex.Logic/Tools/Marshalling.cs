/*
 * Writes and reads ints, bools, their nullable forms, strings and int lists on one stream in a
 * fixed binary layout, through a BinaryWriter and a BinaryReader that are each made on first use
 * and then kept. Each nullable or reference value is preceded by a bool flag that is true when a
 * value follows. A reader must therefore call the Read methods in exactly the order the Write
 * methods were called, or the flags and values fall out of step.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SupplyTrack.Tools
{
   public  class Marshalling
    {
       public Marshalling(Stream stream)
       {
            this.stream = stream;
       }

       /// <summary>
       /// Both the reader and the writer wrap this same stream, so reads and writes move one shared
       /// position.
       /// </summary>
       readonly Stream stream;
       private BinaryWriter _writer;
       private BinaryReader _reader;

       public void WriteInt32(int value)
       {
           Writer.Write(value);
       }

       public int ReadInt32()
       {
           return Reader.ReadInt32();
       }

       public void WriteBoolean(bool value)
       {
           Writer.Write(value);
       }

       public bool ReadBoolean()
       {
           return Reader.ReadBoolean();
       }

       public void WriteNullableInt32(int? value)
       {
           // A null writes a single false flag; a value writes true and then the four bytes of the
           // int.
           if (!value.HasValue)
           {
               Writer.Write(false);
               return;
           }
           Writer.Write(true);
           Writer.Write(value.Value);
       }

       public int? ReadNullableInt32()
       {
           if (Reader.ReadBoolean())
               return Reader.ReadInt32();
           return null;
       }

       public void WriteNullableBoolean(bool? value)
       {
           if (!value.HasValue)
           {
               Writer.Write(false);
               return;
           }
           Writer.Write(true);
           Writer.Write(value.Value);
       }

       public bool? ReadNullableBoolean()
       {
           if (Reader.ReadBoolean())
               return Reader.ReadBoolean();
           return null;
       }

       public void WriteString(string value)
       {
           if (value == null)
           {
               Writer.Write(false);
               return;
           }
           Writer.Write(true);
           // BinaryWriter prefixes the string with its length, which BinaryReader.ReadString
           // relies on to know where the string ends.
           Writer.Write(value);
       }

       public string ReadString()
       {
           if (Reader.ReadBoolean())
               return Reader.ReadString();
           return null;
       }

       public void WriteIListInt32(IList<int> items)
       {
           if (items == null)
           {
               Writer.Write(false);
               return;
           }
           Writer.Write(true);
           Writer.Write(items.Count);
           foreach (var item in items)
               Writer.Write(item);
       }

       public IList<int> ReadIListInt32()
       {
           if (!Reader.ReadBoolean())
               return null;
           // A zero or negative count skips the loop and yields an empty, non-null list; a count
           // of 3 reads the next twelve bytes as three ints.
           var count = Reader.ReadInt32();
           var items = new List<int>();
           for (var i = 0; i < count; i++)
               items.Add(Reader.ReadInt32());
           return items;
       }

       /// <summary>
       /// Built on first read rather than in the constructor, so a write-only use never creates a
       /// reader.
       /// </summary>
       private BinaryReader Reader
       {
           get
           {
               if (_reader == null)
               {
                   _reader = new BinaryReader(stream);
               }

               return _reader;
           }
       }

       private BinaryWriter Writer
       {
           get
           {
               if (_writer == null)
               {
                   _writer = new BinaryWriter(stream);
               }

               return _writer;
           }
       }
    }


}
