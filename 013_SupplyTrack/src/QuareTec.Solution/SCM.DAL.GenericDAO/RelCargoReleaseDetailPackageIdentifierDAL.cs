/*
 * Data-access class for RelCargoReleaseDetailPackageIdentifier, keyed by int and searched with
 * RelCargoReleaseDetailFinder. Its constructor stores, in inherited fields, mapped-statement ids
 * for select, insert and single-object physical delete.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class RelCargoReleaseDetailPackageIdentifierDAL : GenericDAL<RelCargoReleaseDetailPackageIdentifier, int, RelCargoReleaseDetailFinder>
    {
        public RelCargoReleaseDetailPackageIdentifierDAL()
        {
            this.selectString                  = "SelectRelCargoReleaseDetailPackageIdentifier";
            this.insertString                  = "InsertObjectRelCargoReleaseDetailPackageIdentifier";
            this.physicalDeleteObjectString    = "PhysicalDeleteObjectRelCargoReleaseDetailPackageIdentifier";
        }
    }
}
