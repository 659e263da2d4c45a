/*
 * Business-layer wrapper for AVC messages. Each method builds a fresh MessageAVCDAL and returns
 * its result unchanged, so inserts, single lookups and per-AVC lists all go straight to the data
 * layer.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class MessageAVCBLL : GenericBLL<AVCMessage, MessageAVCDAL,int,AVCMessage>
    {
        public MessageAVCBLL(LoginInfo li)
            : base(li)
        {
        }
       
        /// <summary>
        /// Returns whatever int the data layer's insert gives back, with no further handling here.
        /// </summary>
        public int InsertMessageAVC(AVCMessage objAVCMessage)
        {
            MessageAVCDAL objMessageAVCDAL = new MessageAVCDAL();
            return objMessageAVCDAL.InsertMessageAVC(objAVCMessage);
        }
        public AVCMessage SelectMessageAVC(int IdMessageAVC)
        {
            MessageAVCDAL objMessageAVCDAL = new MessageAVCDAL();
            return objMessageAVCDAL.SelectMessageAVC(IdMessageAVC);
        }
        /// <summary>
        /// Keys on the AVC id, so it can return many messages, unlike the lookup by message id
        /// above.
        /// </summary>
        public IList<AVCMessage> SelectMessageAVCByAVC(int IdAVC)
        {
            MessageAVCDAL objMessageAVCDAL = new MessageAVCDAL();
            return objMessageAVCDAL.SelectMessageAVCByAVC(IdAVC);
        }
        
    }
}
