/*
 * Configures the generic data access for StatusWMS records, keyed by int and filtered by
 * StatusWMSFinder, by setting selectString to "SelectRelStatusWMS" at construction.
 */
using Brimelor.Shared;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class StatusWMSDAL : GenericDAL<StatusWMS, int, StatusWMSFinder>
    {
        public StatusWMSDAL()
        {
            selectString = "SelectRelStatusWMS";
        }
    }
}
