/*
 * Adapter-level delivery states onto which eHubAdapter maps the service's message statuses.
 */
namespace TalmeRo.eHub.Adapter
{
    public enum OutboundMessageStatus : int
    {
        Sent = 0,
        Pending = 1,
        Failed = 2,
    }
}
