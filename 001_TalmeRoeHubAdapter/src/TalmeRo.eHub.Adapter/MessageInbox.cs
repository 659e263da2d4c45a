/*
 * Holds one retrieved batch at a time. ReadMessageBatch records the batch ID and converts gateway
 * messages into eHubMessage objects. CanRetrieveMessages stays false while a batch ID is set.
 * MarkAsRead finalises the batch through the parent adapter, empties the list and resets the ID to
 * Guid.Empty, which allows the next retrieval.
 */
using System;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Common.Extensions;

namespace TalmeRo.eHub.Adapter
{
    internal class MessageInbox : MessageBox, IMessageInbox, IInboxInternal
    {
        private IeHubFinalizable ParentAdapter;
        private string RecipientID;
        internal Guid BatchID;

        public MessageInbox(IeHubFinalizable parentAdapter, string recipientID)
        {
            RecipientID = recipientID;
            ParentAdapter = parentAdapter;
        }

        public void MarkAsRead()
        {
            if (BatchID != Guid.Empty)
            {
                // Finalise runs first, so if it throws, the messages and batch ID stay in place
                // and MarkAsRead can be called again.
                ParentAdapter.Finalise(BatchID.ToString());
                Clear();
                BatchID = Guid.Empty;
            }
        }

        #region IInboxInternal Implementation

        public void ReadMessageBatch(Guid batchID, eHubGatewayMessage[] messages)
        {
            BatchID = batchID;
            foreach (var message in messages)
            {

                // The gateway's ClientID becomes the sender, the inbox owner's ID becomes the
                // recipient, and each stream is decoded and decompressed before it is wrapped.
                messageList.Add(
                        new eHubMessage(message.MessageTrackingID
                        , message.ClientID
                        , RecipientID
                        , message.SchemaType
                        , message.ApplicationCode
                        , message.SchemaName
                        , message.MessageStream.DecodeAndDecompress()
                        , message.EmailSubject
                        , message.FileName));
            }
        }

        public bool CanRetrieveMessages
        {
            get { return BatchID == Guid.Empty; }
        }
        #endregion
    }
}
