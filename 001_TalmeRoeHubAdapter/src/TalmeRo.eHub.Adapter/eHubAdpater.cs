/*
 * Client-side adapter for the streamed messaging service. Construction checks the endpoint with a
 * ping and then creates the credentialed WCF client that all later calls use. Outgoing messages
 * collect in the lazily created Outbox and go out compressed and encoded in one SendStream
 * request. Each RetrieveStream loads one batch into the Inbox, which blocks further retrievals
 * until MarkAsRead calls back into Finalise. Every service call runs through
 * ServiceExceptionHandler, and Dispose disposes queued messages and closes or aborts the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Common.Extensions;
using TalmeRo.eHub.Common.Service.Reference;
using TalmeRo.eHub.Common.Validation;

namespace TalmeRo.eHub.Adapter
{
    public class eHubAdapter : IeHubAdapter, IeHubFinalizable
    {
        #region Private Properties
        private eHubStreamedService Client { get; set; }
        private string ClientID { get; set; }
        private IMessageInbox messageInbox{get; set;}
        private IMessageOutbox messageOutbox { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The process-wide ServicePointManager settings are applied only when no validation
        /// callback exists yet. An earlier callback is kept, and in that case the connection limit
        /// of 10 is not set.
        /// </summary>
        public eHubAdapter(IServiceConfiguration configuration, string clientID, string password)
        {
            ClientID = clientID;

            if (ServicePointManager.ServerCertificateValidationCallback == null)
            {
                ServicePointManager.ServerCertificateValidationCallback = TrustAllCertificatesCallback;
                ServicePointManager.DefaultConnectionLimit = Convert.ToInt32(10);
            }

            // If the ping check in CreateService throws, the constructor fails and no client is
            // stored.
            Client = CreateService(configuration, clientID, password);
        }

        public eHubAdapter(String serverAddress, string clientID, string password):
            this(new eHubStreamedServiceConfiguration(serverAddress), clientID, password)
        { }

        #endregion

        #region IeHubAdapter Methods
        /// <summary>
        /// Accepts a server certificate only when SSL validation reported no policy errors.
        /// </summary>
        private bool TrustAllCertificatesCallback(object sender, X509Certificate cert, X509Chain chain,
                                                 SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Created on first access through the overridable factory and reused afterwards.
        /// </summary>
        public IMessageInbox Inbox { get { return messageInbox ?? (messageInbox = CreateInbox()); } }

        public IMessageOutbox Outbox
        {
            get { return messageOutbox ?? (messageOutbox = CreateOutbox()); }
        }

        public void SendMessages()
        {
            ServiceExceptionHandler.RunEHubAction(() =>
            {
                var messages = new List<eHubGatewayMessage>();
                // Each queued message is converted. Here the gateway's ClientID carries the
                // recipient, whereas the inbox reads that field back as the sender.
                foreach (var message in Outbox)
                {
                    // Each stream is passed through CompressAndEncode; the inbox applies
                    // DecodeAndDecompress to received streams.
                    var gatewayMessage =
                                    new eHubGatewayMessage
                                    {
                                        MessageTrackingID = message.TrackingID
                                        , ClientID = message.RecipientID
                                        , SchemaName = message.SchemaName
                                        , SchemaType = message.SchemaType
                                        , ApplicationCode = message.ApplicationCode
                                        , EmailSubject = message.EmailSubject
                                        , FileName = message.Filename
                                        , MessageStream = message.MessageStream.CompressAndEncode()
                                    };
                    messages.Add(gatewayMessage);
                }
                // Every call sends all queued messages as one request under a fresh batch Guid,
                // even when the outbox is empty.
                var request = new SendStreamRequest(Guid.NewGuid(), messages.ToArray());
                Client.SendStream(request);
                // Clearing happens only after SendStream returns, so a failed call leaves the
                // messages queued for a retry. Cleared messages are not disposed.
                Outbox.Clear();
            });
        }

        public void RetrieveMessages()
        {
            // Retrieval is refused while the previous batch has not been acknowledged with
            // MarkAsRead.
            if (!Inbox.CanRetrieveMessages)
            {
                throw new eHubAdapterException("Execute Inbox.MarkAsRead method before retrieve new Messages");
            }

            ServiceExceptionHandler.RunEHubAction(() =>
            {
                var response = Client.RetrieveStream(new RetrieveStreamRequest());
                // An empty response leaves the batch ID unset, so the next RetrieveMessages call
                // needs no MarkAsRead first.
                if (response.Messages.Length > 0)
                {
                    // The response's string tracking ID becomes the batch ID. A value that is not
                    // a Guid makes the Guid constructor throw FormatException, which the handler
                    // passes through untranslated.
                    Inbox.ReadMessageBatch(new Guid(response.TrackingID), response.Messages);
                }
            });
        }

        public Dictionary<Guid, OutboundMessageStatus> GetOutboundMessageStatuses(Guid[] trackingIDs)
        {
            var result = new Dictionary<Guid, OutboundMessageStatus>();
            ServiceExceptionHandler.RunEHubAction(() =>
            {
                // Guids are sent in their default string form, and the reply's string keys are
                // parsed back into Guids.
                var dictionary = Client.GetMessageStatuses(ToStringArray(trackingIDs));
                result = ToOutboundMessageStatus(dictionary);
            });
            return result;
        }

        /// <summary>
        /// Explicit implementation, so only holders of the internal interface, such as
        /// MessageInbox, can acknowledge a batch.
        /// </summary>
        void IeHubFinalizable.Finalise(string batchID)
        {
            ServiceExceptionHandler.RunEHubAction(() =>
            {
                Client.FinaliseBatch(batchID);
            });
        }
        #endregion

        #region Virtual Generic Methods
        protected virtual IMessageInbox CreateInbox()
        {
            return new MessageInbox(this, ClientID);
        }

        protected virtual IMessageOutbox CreateOutbox()
        {
            return new MessageOutbox();
        }

        protected virtual eHubStreamedService CreateService(IServiceConfiguration configuration,
            string clientID, string password)
        {
            // Validation uses its own short-lived client, so the real client is created only after
            // the endpoint has answered.
            ValidateConfiguration(configuration);
            return CreateClient(configuration, clientID, password);
        }

        internal bool ValidateConfiguration(IServiceConfiguration configuration)
        {
            // Uses fixed credentials instead of the caller's. A security rejection still proves
            // the endpoint is reachable, which is why the two security catches return true.
            var client = CreateClient(configuration, "test", "test");
            try
            {
                if (!client.Ping())
                {
                    // This exception is itself caught by the general catch below and rewrapped
                    // with its text embedded.
                    throw new eHubAdapterException("eHubStreamedService failed ping request.");
                }
                return true;
            }
            catch (MessageSecurityException)
            {
                return true;
            }
            catch (System.ServiceModel.Security.SecurityAccessDeniedException)
            {
                return true;
            }
            catch (Exception exp)
            {
                throw new eHubAdapterException(String.Format("eHubStreamedService failed ping request with exception:{0}", exp));
            }
            finally
            {
                DisposeClient(client);
            }
        }

        protected virtual eHubStreamedService CreateClient(IServiceConfiguration configuration,
            string clientID, string password)
        {
            var client = new eHubStreamedServiceClient(configuration.Binding, configuration.EndpointAddress);
            client.ClientCredentials.UserName.UserName = clientID;
            client.ClientCredentials.UserName.Password = password;
            return client;
        }

        #endregion

        #region private helper methods
        private static Dictionary<Guid, OutboundMessageStatus> ToOutboundMessageStatus(Dictionary<string, MessageStatus> dictionary)
        {
            var result = new Dictionary<Guid, OutboundMessageStatus>();
            // Keys are copied to a list and each is parsed with the Guid constructor, so every key
            // must be a Guid string.
            var keys = new List<string>(dictionary.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                result.Add(new Guid(keys[i]), ToOutboundMessageStatus(dictionary[keys[i]]));
            }
            return result;
        }

        private static OutboundMessageStatus ToOutboundMessageStatus(MessageStatus status)
        {
            switch (status)
            {
                case MessageStatus.Accepted:
                    return OutboundMessageStatus.Sent;
                case MessageStatus.InProgress:
                case MessageStatus.InQueue:
                case MessageStatus.Received:
                    return OutboundMessageStatus.Pending;
                case MessageStatus.Failed:
                    return OutboundMessageStatus.Failed;
                // Any status not listed above aborts the whole conversion, so a single unmapped
                // entry fails the entire lookup.
                default:
                    throw new eHubAdapterException("Message status cannot be empty. Possibly provided tracking ID is invalid.");
            }
        }

        private static string[] ToStringArray(Guid[] guidArray)
        {
            return Array.ConvertAll(guidArray, g => g.ToString());
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // Reading Inbox and Outbox creates them if they were never accessed. Every queued
            // message's stream is disposed before the lists are cleared.
            if (Inbox != null)
            {
                foreach (var message in Inbox)
                {
                    message.Dispose();
                }
                Inbox.Clear();
            }
            if (Outbox != null)
            {
                foreach (var message in Outbox)
                {
                    message.Dispose();
                }
                Outbox.Clear();
            }
            DisposeClient(Client);
        }

        private void DisposeClient(eHubStreamedService service)
        {
            // Only the concrete WCF client is closed; a client of another type from an overridden
            // CreateClient is left as it is.
            if (service != null && service is eHubStreamedServiceClient)
            {
                var client = service as eHubStreamedServiceClient;
                // A faulted channel is aborted because calling Close on a faulted WCF channel
                // throws.
                if (client.State == CommunicationState.Faulted)
                {
                    client.Abort();
                    return;
                }
                client.Close();
            }
        }
        #endregion
    }
}
