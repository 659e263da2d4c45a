/*
 * Public adapter contract: queue messages in Outbox and send them, retrieve a batch into Inbox,
 * and query delivery states. The internal Finalise hook lets the inbox acknowledge a batch through
 * its adapter.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public interface IeHubAdapter : IDisposable
    {
        IMessageOutbox Outbox { get; }
        IMessageInbox Inbox { get; }
        void SendMessages();
        void RetrieveMessages();
        Dictionary<Guid, OutboundMessageStatus> GetOutboundMessageStatuses(Guid[] trackingIDs);
    }

    internal interface IeHubFinalizable
    {
        void Finalise(string batchID);
    }
}
