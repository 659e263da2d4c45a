/*
 * Configures a data-access class for package identifier and packing list detail relation records,
 * keyed by int and searched with RelFinder.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelPackageIdentifierPackingListDetailDAL : GenericDAL<RelPackageIdentifierPackingListDetail, int, RelFinder>
    {
        public RelPackageIdentifierPackingListDetailDAL()
        {
            // The constructor fills the inherited command names for select, insert, physical
            // delete and update, and each must match a command on the database side.
            this.selectString = "SelectRelPackageIdentifierPackingListDetail";
            this.insertString = "InsertObjectRelPackageIdentifierPackingListDetail";
            this.physicalDeleteObjectString = "DeleteObjectRelPackageIdentifierPackingListDetail";
            this.updateString = "UpdateObjectRelPackageIdentifierPackingListDetail";
        }
    }
}
