// TalmeRo.eHub.Common: working replacement written from its callers (not the vendor's code).
// The checks a gateway message must pass before the gateway accepts it.
using System;
using TalmeRo.eHub.Common.Extensions;

namespace TalmeRo.eHub.Common.Validation
{
    public static class MessageValidator
    {
        /// <summary>Returns why the message can't be accepted, or null when it can.</summary>
        public static string Validate(eHubGatewayMessage message)
        {
            if (message.MessageTrackingID == Guid.Empty) return "Message tracking ID is empty.";
            if (string.IsNullOrEmpty(message.ClientID)) return "Recipient ClientID is empty.";
            if (message.MessageStream == null || message.MessageStream.Length == 0) return "Message content is empty.";
            try
            {
                message.MessageStream.DecodeAndDecompress();
            }
            catch (Exception)
            {
                return "Message content is not compressed and encoded.";
            }
            return null;
        }
    }
}
