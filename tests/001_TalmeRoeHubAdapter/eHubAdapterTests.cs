/*
 * xUnit tests that drive the eHub adapter and registration client against the one gateway process
 * that the class fixture starts and shares across every test here. Each test registers fresh
 * clients with random IDs, so messages one test leaves in the shared gateway never reach another
 * test's recipient. A message goes this way: both ends are registered, the sender sends through
 * its Outbox, and the recipient runs RetrieveMessages into its Inbox and then MarkAsRead. The
 * status test reads the sender's view between those steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TalmeRo.eHub.Adapter;
using TalmeRo.eHub.Common;
using Xunit;

namespace SupplyTrack.Tests.TalmeRoeHubAdapter
{
    public class eHubAdapterTests : IClassFixture<eHubGatewayFixture>
    {
        private readonly string server;

        public eHubAdapterTests(eHubGatewayFixture gateway)
        {
            server = gateway.ServerAddress;
        }

        /// <summary>
        /// Gives the nine letters and digits that the gateway's licence-code pattern
        /// ^[A-Za-z0-9]{9}$ requires: "T" plus the first eight hex digits of a new Guid,
        /// upper-cased, for example T3F2A9C1B. A fresh ID per call keeps tests apart.
        /// </summary>
        private static string NewClientID()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        // A client registered at the gateway: its ClientID and the password the gateway issued.
        private KeyValuePair<string, string> Register()
        {
            // The registration request must come first: the gateway creates the client's password
            // in RegisterClient, and RequestClientRegistration faults for an ID it has not
            // registered.
            var clientID = NewClientID();
            using (var registration = new eHubRegistration(server))
            {
                registration.SendRegistrationRequest(clientID);
                return new KeyValuePair<string, string>(clientID, registration.RequestClientRegistration(clientID));
            }
        }

        private static IeHubMessage XmlMessage(string sender, string recipient, string xml)
        {
            // Each message gets a new tracking ID, which the tests use to find it again on the
            // recipient's side; the XML travels as UTF-8 bytes.
            return new eHubMessage(Guid.NewGuid(), sender, recipient, MessageSchemaType.XSD, "UDM",
                "http://www.talmero.com/Schemas/Universal/2011/11#UniversalInterchange", new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        }

        private Guid[] Send(KeyValuePair<string, string> sender, string recipient, params string[] xmls)
        {
            using (var adapter = new eHubAdapter(server, sender.Key, sender.Value))
            {
                var messages = xmls.Select(x => XmlMessage(sender.Key, recipient, x)).ToList();
                messages.ForEach(adapter.Outbox.AddMessage);
                adapter.SendMessages();
                // A send the gateway accepts is expected to empty the Outbox. The returned IDs
                // keep the order of xmls, so callers can index them by position.
                Assert.Equal(0, adapter.Outbox.Count);
                return messages.Select(m => m.TrackingID).ToArray();
            }
        }

        private void ReceiveAndMarkAsRead(KeyValuePair<string, string> recipient)
        {
            using (var adapter = new eHubAdapter(server, recipient.Key, recipient.Value))
            {
                adapter.RetrieveMessages();
                adapter.Inbox.MarkAsRead();
            }
        }

        [Fact]
        public void SendMessages_TwoXmlMessagesFromTheOutbox_ReachTheRecipientUnchanged()
        {
            var sender = Register();
            var recipient = Register();
            var ids = Send(sender, recipient.Key, "<Order><Id>1</Id></Order>", "<Order><Id>2</Id></Order>");

            using (var adapter = new eHubAdapter(server, recipient.Key, recipient.Value))
            {
                adapter.RetrieveMessages();
                // Keyed by tracking ID so the inbox order does not matter. SenderID should equal
                // the sender, because the gateway replaces the recipient's ClientID with the
                // sender's when it hands messages out.
                var received = adapter.Inbox.ToDictionary(m => m.TrackingID, m => new StreamReader(m.MessageStream).ReadToEnd());
                Assert.Equal("<Order><Id>1</Id></Order>", received[ids[0]]);
                Assert.Equal("<Order><Id>2</Id></Order>", received[ids[1]]);
                Assert.All(adapter.Inbox, m => Assert.Equal(sender.Key, m.SenderID));
            }
        }

        [Fact]
        public void RetrieveMessages_InboxMarkedAsRead_IsEmptiedAndNotDeliveredAgain()
        {
            var sender = Register();
            var recipient = Register();
            Send(sender, recipient.Key, "<Order/>");

            using (var adapter = new eHubAdapter(server, recipient.Key, recipient.Value))
            {
                adapter.RetrieveMessages();
                Assert.Equal(1, adapter.Inbox.Count);
                // Retrieving again before the inbox is marked read is expected to fail. After
                // MarkAsRead nothing comes back, since the gateway only returns messages that are
                // still InQueue or InProgress.
                Assert.Throws<eHubAdapterException>(() => adapter.RetrieveMessages());

                adapter.Inbox.MarkAsRead();
                Assert.Equal(0, adapter.Inbox.Count);
                adapter.RetrieveMessages();
                Assert.Equal(0, adapter.Inbox.Count);
            }
        }

        [Fact]
        public void GetOutboundMessageStatuses_PendingUntilTheRecipientMarksThemRead_ThenSent()
        {
            var sender = Register();
            var recipient = Register();
            var ids = Send(sender, recipient.Key, "<A/>", "<B/>");

            using (var adapter = new eHubAdapter(server, sender.Key, sender.Value))
            {
                // Both IDs are queried together each time; their statuses are expected to turn
                // from Pending to Sent only after the recipient has retrieved the messages and
                // marked them read.
                Assert.All(ids, id => Assert.Equal(OutboundMessageStatus.Pending, adapter.GetOutboundMessageStatuses(ids)[id]));
                ReceiveAndMarkAsRead(recipient);
                Assert.All(ids, id => Assert.Equal(OutboundMessageStatus.Sent, adapter.GetOutboundMessageStatuses(ids)[id]));
            }
        }

        [Fact]
        public void RegisterClient_IssuesAPasswordTheGatewayAccepts()
        {
            var client = Register();
            Assert.False(string.IsNullOrEmpty(client.Value));

            using (var adapter = new eHubAdapter(server, client.Key, client.Value))
            {
                adapter.RetrieveMessages();
            }
            // With a wrong password the error must carry the gateway's own fault text, which its
            // fault handler sends as the reason.
            using (var adapter = new eHubAdapter(server, client.Key, "wrong"))
            {
                var error = Assert.Throws<eHubAdapterException>(() => adapter.RetrieveMessages());
                Assert.Equal("ClientID or Password invalid.", error.Message);
            }
        }

        [Fact]
        public void RegisterClient_InvalidLicenceCode_ThrowsRegistrationException()
        {
            using (var registration = new eHubRegistration(server))
            {
                // "SHORT" has five characters, so it fails the gateway's nine-character licence
                // pattern and registration faults.
                Assert.Throws<RegistrationException>(() => registration.SendRegistrationRequest("SHORT"));
            }
        }

        [Fact]
        public void SendMessages_GatewayFault_BecomeseHubAdapterExceptionWithTheRefusedMessage()
        {
            var sender = Register();
            using (var adapter = new eHubAdapter(server, sender.Key, sender.Value))
            {
                // The recipient is a fresh ID that was never registered, so the gateway refuses
                // the whole batch with an error per message keyed by tracking ID. The refused
                // message is expected to stay in the Outbox.
                var message = XmlMessage(sender.Key, NewClientID(), "<Order/>");
                adapter.Outbox.AddMessage(message);

                var error = Assert.Throws<eHubAdapterException>(() => adapter.SendMessages());
                Assert.Contains("is not registered", error.GetMessageExceptionDictionary()[message.TrackingID]);
                Assert.Equal(1, adapter.Outbox.Count);
            }
        }
    }
}
