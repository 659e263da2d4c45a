/*
 * Data access for broadcast messages; the constructor sets only the insert statement name on the
 * generic base.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class BroadcastMessageDAL : GenericDAL<BroadcastMessage, int, BroadcastMessage>
    {
        public BroadcastMessageDAL()
        {
            insertString = "InsertObjectBroadcastMessage";
        }
    }
}
