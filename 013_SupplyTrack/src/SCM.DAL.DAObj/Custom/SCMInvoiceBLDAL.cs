/*
 * Data-access class for SCMInvoiceBL, keyed by int and searched with SCMInvoiceBLFinder, that
 * configures only select and update statement ids.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class SCMInvoiceBLDAL : GenericDAL<SCMInvoiceBL, int, SCMInvoiceBLFinder>
    {
        public SCMInvoiceBLDAL()
        {
            this.selectString = "SelectSCMInvoiceBL";
            this.updateString = "UpdateObjectSCMInvoiceBL";
        }
    }
}
