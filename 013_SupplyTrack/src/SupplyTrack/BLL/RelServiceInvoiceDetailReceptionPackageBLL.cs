/*
 * Business layer for RelServiceInvoiceDetailReceptionPackage records; it adds no members and
 * passes the caller's login to the generic base.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class RelServiceInvoiceDetailReceptionPackageBLL : GenericBLL<RelServiceInvoiceDetailReceptionPackage, RelServiceInvoiceDetailReceptionPackageDAL, int, RelFinder>
    {
        public RelServiceInvoiceDetailReceptionPackageBLL(LoginInfo li)
            : base(li)
        {
        }
    }
}
