/*
 * An outbox that only appends messages to the shared list; eHubAdapter.SendMessages reads it and
 * then empties it.
 */
namespace TalmeRo.eHub.Adapter
{
    public class MessageOutbox : MessageBox, IMessageOutbox
    {
        public void AddMessage(IeHubMessage message)
        {
            messageList.Add(message);
        }
    }
}
