using System;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
// using SupplyTrack.Log.BL; // namespace declared nowhere
// using SupplyTrack.Log.Bussines; // namespace declared nowhere
// using SupplyTrack.Log.Objects.DTO; // namespace declared nowhere
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    public class RelServiceInvoiceDetailReceptionDetailBLL : GenericBLL<RelServiceInvoiceDetailReceptionDetail, RelServiceInvoiceDetailReceptionDetailDAL, Int32, RelFinder>
    {
		public RelServiceInvoiceDetailReceptionDetailBLL(LoginInfo li) : base(li) { }
    }
}
