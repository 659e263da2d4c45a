/*
 * Data-access class for RelWWithdrawalDetailPackageIdentifier, keyed by int and searched with
 * RelWWithdrawalDetailFinder. Its constructor stores, in inherited fields, mapped-statement ids
 * for select, insert and single-object physical delete.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class RelWWithdrawalDetailPackageIdentifierDAL : GenericDAL<RelWWithdrawalDetailPackageIdentifier, int, RelWWithdrawalDetailFinder>
    {
        public RelWWithdrawalDetailPackageIdentifierDAL()
        {
            this.selectString                  = "SelectRelWWithdrawalDetailPackageIdentifier";
            this.insertString                  = "InsertObjectRelWWithdrawalDetailPackageIdentifier";
            this.physicalDeleteObjectString    = "PhysicalDeleteObjectRelWWithdrawalDetailPackageIdentifier";
        }
    }
}
