// Written for the build: no first-commit file holds WebServiceCall; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WebServiceCall
    {
        public string ApplicationCode { get; set; }
        public string EmailSubject { get; set; }
        public string Filename { get; set; }
        public string InputMessage { get; set; }
        public string RecipientID { get; set; }
        public string SchemaName { get; set; }
        public string SchemaType { get; set; }
        public string SenderID { get; set; }
        public Guid TrackingID { get; set; }
        public int InboxCount { get; set; }
        public int OutboxCount { get; set; }
        public string OutputData { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorData { get; set; }

        /// <summary>Keeps the error's message and its whole text (type, stack, inner errors).</summary>
        public void DefineErrorData(System.Exception error)
        {
            ErrorMessage = error.Message;
            ErrorData = error.ToString();
        }

        /// <summary>Keeps the message sent: its header fields and its content as text (the stream is rewound after).</summary>
        public void DefineInputData(string applicationCode, string emailSubject, string filename, System.IO.Stream messageStream, string recipientID, string schemaName, TalmeRo.eHub.Common.MessageSchemaType schemaType, string senderID, System.Guid trackingID)
        {
            ApplicationCode = applicationCode;
            EmailSubject = emailSubject;
            Filename = filename;
            RecipientID = recipientID;
            SchemaName = schemaName;
            SchemaType = schemaType.ToString();
            SenderID = senderID;
            TrackingID = trackingID;
            if (messageStream != null && messageStream.CanRead && messageStream.CanSeek)
            {
                long position = messageStream.Position;
                messageStream.Position = 0;
                InputMessage = new System.IO.StreamReader(messageStream).ReadToEnd();
                messageStream.Position = position;
            }
        }

        /// <summary>Keeps what the gateway exchange left: the messages in the inbox and outbox and their tracking ids.</summary>
        public void DefineOutputData(TalmeRo.eHub.Adapter.IMessageInbox inbox, TalmeRo.eHub.Adapter.IMessageOutbox outbox)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            InboxCount = inbox == null ? 0 : inbox.Count;
            OutboxCount = outbox == null ? 0 : outbox.Count;
            if (inbox != null)
                foreach (TalmeRo.eHub.Adapter.IeHubMessage message in inbox) text.Append("in:").Append(message.TrackingID).Append(';');
            if (outbox != null)
                foreach (TalmeRo.eHub.Adapter.IeHubMessage message in outbox) text.Append("out:").Append(message.TrackingID).Append(';');
            OutputData = text.ToString();
        }
        public DateTime EventDate { get; set; }
        public int IdWebServiceCall { get; set; } = -1;
        public bool Success { get; set; }
        public string WebServiceURL { get; set; }
    }
}
