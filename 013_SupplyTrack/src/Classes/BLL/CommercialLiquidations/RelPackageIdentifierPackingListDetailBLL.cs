/*
 * Business logic for this relation type, inheriting all behaviour from the generic base keyed by
 * int and filtered through RelFinder.
 */
using System.Data.SqlClient;
using System.Web;

using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;


namespace SupplyTrack.BLL
{
    public class RelPackageIdentifierPackingListDetailBLL : GenericBLL<RelPackageIdentifierPackingListDetail, RelPackageIdentifierPackingListDetailDAL, int, RelFinder>
    {
        public RelPackageIdentifierPackingListDetailBLL(LoginInfo info)
            : base(info) { }
    }
}
