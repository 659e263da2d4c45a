/*
 * Configures the generic data access layer for the relation between parts, locations and
 * suppliers, keyed by int and queried through a RelPartModelLocationFinder. The constructor only
 * fills the command names GenericDAL uses for select, insert, physical delete and update.
 */
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Manages the database operations of RelPartLocationSupplier
    /// </summary>
    public class RelPartLocationSupplierDAL: GenericDAL<SupplyTrack.Objects.RelPartLocationSupplier, int, SupplyTrack.Objects.RelPartModelLocationFinder>
    {
        public RelPartLocationSupplierDAL()
        {
            selectString = "SelectRelPartLocationSupplier";
            insertString = "InsertObjectRelPartLocationSupplier";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelPartLocationSupplier";
            updateString = "UpdateObjectRelPartLocationSupplier";
        }
    }
}
