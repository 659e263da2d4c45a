/*
 * Splits the inbox into the public MarkAsRead step and the internal batch loading and retrieval
 * gate that eHubAdapter.RetrieveMessages relies on.
 */
using System;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public interface IMessageInbox : IMessageBox, IInboxInternal
    {
        void MarkAsRead();
    }

    public interface IInboxInternal
    {
        void ReadMessageBatch(Guid batchID, eHubGatewayMessage[] messages);
        bool CanRetrieveMessages { get; }
    }
}
