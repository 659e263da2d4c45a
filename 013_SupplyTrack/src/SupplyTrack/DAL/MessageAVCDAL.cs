/*
 * Stores and reads AVC messages. Inserting a message returns its new key, and the reads fetch one
 * message by its id or all messages of one AVC. Each method obtains the shared mapper lazily.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class MessageAVCDAL : GenericDAL<AVCMessage, int, AVCMessage>
    {
        public MessageAVCDAL()
        {
        }

        public int InsertMessageAVC(AVCMessage objAVCMessage)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Insert returns the generated key as object, and the cast unboxes it. A statement
            // that yields no key, or a key that is not an int, makes this throw instead of
            // returning.
            int PkAvcMessageID = (int)mapper.Insert("InsertMessageAVC", objAVCMessage);
            return PkAvcMessageID;
        }

        public AVCMessage SelectMessageAVC(int IdMessageAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<AVCMessage>("SelectMessageAVC", IdMessageAVC);
        }

        public IList<AVCMessage> SelectMessageAVCByAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AVCMessage>("SelectMessageAVCByAVC", IdAVC);
        }
    }
}
