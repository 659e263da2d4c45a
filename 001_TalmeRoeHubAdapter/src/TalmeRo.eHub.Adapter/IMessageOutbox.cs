/*
 * Adds a single write operation, AddMessage, to the shared message box contract.
 */
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public interface IMessageOutbox : IMessageBox
    {
        void AddMessage(IeHubMessage message);
    }
}
