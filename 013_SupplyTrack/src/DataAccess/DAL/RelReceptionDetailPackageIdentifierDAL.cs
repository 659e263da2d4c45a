/*
 * Configures the generic data access for the relation between reception details and package
 * identifiers by naming select, insert and physical-delete statements, with no single-object
 * select.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelReceptionDetailPackageIdentifierDAL
        : GenericDAL<
               RelReceptionDetailPackageIdentifier,
               int,
               RelFinder>
    {
        public RelReceptionDetailPackageIdentifierDAL()
        {
            base.selectString = "SelectRelReceptionDetailPackageIdentifier";
            base.insertString = "InsertObjectRelReceptionDetailPackageIdentifier";
            base.physicalDeleteString = "PhysicalDeleteObjectRelReceptionDetailPackageIdentifier";            
        }
    }
}
