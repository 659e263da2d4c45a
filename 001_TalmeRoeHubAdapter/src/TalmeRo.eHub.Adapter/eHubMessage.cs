/*
 * Concrete message carrying routing fields, schema details and a content stream. The full
 * constructor rewinds the stream to position 0 before storing it, so reading starts at the
 * beginning, and the shorter constructor passes empty subject and file name. Dispose releases the
 * stream and clears the reference, which makes later Dispose calls no-ops.
 */
using System;
using System.IO;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public class eHubMessage : IeHubMessage
    {

        public eHubMessage(Guid trackingID, string senderID, string recipientID, MessageSchemaType schemaType,
                                            string applicationCode, string schemaName, Stream messageStream)
            : this(trackingID, senderID, recipientID, schemaType, applicationCode, schemaName, messageStream, "", "")
        {
        }

        public eHubMessage(Guid trackingID, string senderID, string recipientID, MessageSchemaType schemaType,
                                            string applicationCode, string schemaName, Stream messageStream, string emailSubject, string filename)
        {
            ValidateStream(messageStream);

            TrackingID = trackingID;
            SenderID = senderID;
            RecipientID = recipientID;
            SchemaType = schemaType;
            ApplicationCode = applicationCode;
            SchemaName = schemaName;
            MessageStream = messageStream;
            EmailSubject = emailSubject;
            Filename = filename;
        }

        public Guid TrackingID { get; private set; }

        /// <summary>
        /// Sender ID, schema type, application code and stream can be reassigned inside the
        /// assembly; the other properties are fixed after construction.
        /// </summary>
        public string SenderID { get; internal set; }
        public string RecipientID { get; private set; }
        public MessageSchemaType SchemaType { get; internal set; }
        public string ApplicationCode { get; internal set; }
        public string SchemaName { get; private set; }
        public Stream MessageStream { get; internal set; }
        public string EmailSubject { get; private set; }
        public string Filename { get; private set; }

        #region IDisposable Members

        public void Dispose()
        {
            if (MessageStream != null)
            {
                MessageStream.Dispose();
                MessageStream = null;
            }
        }
        #endregion

        private void ValidateStream(Stream messageStream)
        {
            try
            {
                // A null stream is accepted without any check.
                if (messageStream != null)
                {
                    // Reading or setting Position on a non-seekable stream throws, and the catch
                    // turns that into this adapter's exception.
                    if (messageStream.Position != 0)
                    {
                        messageStream.Position = 0;
                    }
                }
            }
            catch
            {
                throw new eHubAdapterException("Unable to set message stream position to 0.");
            }
        }
    }
}
