/*
 * Points GenericDAL at the stored procedures that select, insert, physically delete and update
 * RelModelLocationCustomer rows, keyed by int.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelModelLocationCustomerDAL : GenericDAL<RelModelLocationCustomer, int, RelPartModelLocationFinder>
    {
        /// <summary>
        /// Only procedure names are set here; GenericDAL runs them.
        /// </summary>
        public RelModelLocationCustomerDAL()
        {
            selectString = "SelectRelModelLocationCustomer";
            insertString = "InsertObjectRelModelLocationCustomer";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelModelLocationCustomer";
            updateString = "UpdateObjectRelModelLocationCustomer";
        }
    }
}
