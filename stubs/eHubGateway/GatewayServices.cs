// eHubGateway: plain stand-in for the eHub gateway server (not the vendor's code).
// The streamed message service and the client registration service, over one in-memory store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Common.Service.Reference;
using TalmeRo.eHub.Common.Validation;

namespace TalmeRo.eHub.Gateway
{
    internal class StoredMessage
    {
        public eHubGatewayMessage Message;
        public string SenderID;
        public MessageStatus Status;
        public Guid BatchID;
    }

    internal class GatewayStore
    {
        public readonly Dictionary<string, string> Clients = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<StoredMessage> Messages = new List<StoredMessage>();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal class StreamedService : eHubStreamedService
    {
        // The reason a .NET host gives a fault created without one (Mono's own default differs).
        private const string NoReason = "The creator of this fault did not specify a Reason.";
        private readonly GatewayStore store;

        public StreamedService(GatewayStore store)
        {
            this.store = store;
        }

        public void SendStream(SendStreamRequest request)
        {
            lock (store)
            {
                var sender = Authenticate();
                var errors = new SerializableDictionary<Guid, string>();
                foreach (var message in request.Messages ?? new eHubGatewayMessage[0])
                {
                    var error = MessageValidator.Validate(message);
                    if (error == null && !store.Clients.ContainsKey(message.ClientID))
                        error = "Recipient " + message.ClientID + " is not registered.";
                    if (error != null)
                        errors[message.MessageTrackingID] = error;
                }
                if (errors.Count > 0)
                {
                    throw new FaultException<ApplicationFault>(new ApplicationFault
                    {
                        ErrorMessage = errors.Count + " message(s) of batch " + request.TrackingID + " refused.",
                        MessageExceptionDictionary = errors
                    }, NoReason);
                }
                foreach (var message in request.Messages)
                    store.Messages.Add(new StoredMessage { Message = message, SenderID = sender, Status = MessageStatus.InQueue });
            }
        }

        public RetrieveStreamResponse RetrieveStream(RetrieveStreamRequest request)
        {
            lock (store)
            {
                var recipient = Authenticate();
                var waiting = store.Messages.Where(m => m.Status == MessageStatus.InQueue || m.Status == MessageStatus.InProgress)
                                            .Where(m => string.Equals(m.Message.ClientID, recipient, StringComparison.OrdinalIgnoreCase))
                                            .ToList();
                var batchID = waiting.Count == 0 ? Guid.Empty : waiting.Select(m => m.BatchID).FirstOrDefault(b => b != Guid.Empty);
                if (waiting.Count > 0 && batchID == Guid.Empty) batchID = Guid.NewGuid();
                foreach (var stored in waiting)
                {
                    stored.BatchID = batchID;
                    stored.Status = MessageStatus.InProgress;
                }
                return new RetrieveStreamResponse
                {
                    TrackingID = batchID.ToString(),
                    // The recipient gets the sender's ClientID.
                    Messages = waiting.Select(m => new eHubGatewayMessage
                    {
                        MessageTrackingID = m.Message.MessageTrackingID,
                        ClientID = m.SenderID,
                        SchemaName = m.Message.SchemaName,
                        SchemaType = m.Message.SchemaType,
                        ApplicationCode = m.Message.ApplicationCode,
                        EmailSubject = m.Message.EmailSubject,
                        FileName = m.Message.FileName,
                        MessageStream = m.Message.MessageStream
                    }).ToArray()
                };
            }
        }

        public Dictionary<string, MessageStatus> GetMessageStatuses(string[] trackingIDs)
        {
            lock (store)
            {
                var sender = Authenticate();
                var result = new Dictionary<string, MessageStatus>();
                foreach (var stored in store.Messages)
                {
                    var id = stored.Message.MessageTrackingID.ToString();
                    if (trackingIDs.Contains(id, StringComparer.OrdinalIgnoreCase) && string.Equals(stored.SenderID, sender, StringComparison.OrdinalIgnoreCase))
                        result[id] = stored.Status;
                }
                return result;
            }
        }

        public void FinaliseBatch(string batchID)
        {
            lock (store)
            {
                var recipient = Authenticate();
                var batch = store.Messages.Where(m => m.BatchID.ToString() == batchID && m.Status == MessageStatus.InProgress
                                                      && string.Equals(m.Message.ClientID, recipient, StringComparison.OrdinalIgnoreCase)).ToList();
                if (batch.Count == 0)
                    throw new FaultException<ApplicationFault>(new ApplicationFault { ErrorMessage = "Batch " + batchID + " is not waiting to be finalised." }, NoReason);
                foreach (var stored in batch)
                    stored.Status = MessageStatus.Accepted;
            }
        }

        public bool Ping()
        {
            return true;
        }

        /// <summary>The ClientID of the caller, from its Basic Authorization header, checked against the registered clients.</summary>
        private string Authenticate()
        {
            object value;
            string header = null;
            if (OperationContext.Current.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out value))
                header = ((HttpRequestMessageProperty)value).Headers["Authorization"];
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(new[] { ':' }, 2);
                string password;
                if (pair.Length == 2 && store.Clients.TryGetValue(pair[0], out password) && password == pair[1])
                    return pair[0];
            }
            throw new FaultException("ClientID or Password invalid.");
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal class RegistrationService : eHubClientRegistrationService
    {
        private static readonly Regex LicenceCode = new Regex("^[A-Za-z0-9]{9}$");
        private readonly GatewayStore store;

        public RegistrationService(GatewayStore store)
        {
            this.store = store;
        }

        public void RegisterClient(string clientID)
        {
            if (clientID == null || !LicenceCode.IsMatch(clientID))
                throw new FaultException("'" + clientID + "' is not a valid ediEnterprise licence code.");
            lock (store)
            {
                if (!store.Clients.ContainsKey(clientID))
                    store.Clients[clientID] = Guid.NewGuid().ToString("N");
            }
        }

        /// <summary>The password issued to a client that asked to be registered.</summary>
        public string RequestClientRegistration(string encrytedIdStr)
        {
            lock (store)
            {
                string password;
                if (encrytedIdStr == null || !store.Clients.TryGetValue(encrytedIdStr, out password))
                    throw new FaultException("Client " + encrytedIdStr + " has not requested registration.");
                return password;
            }
        }

        public bool Ping()
        {
            return true;
        }
    }
}
