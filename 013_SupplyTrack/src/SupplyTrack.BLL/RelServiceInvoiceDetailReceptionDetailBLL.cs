using System;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Log.BL;
using SupplyTrack.Log.Bussines;
using SupplyTrack.Log.Objects.DTO;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    public class RelServiceInvoiceDetailReceptionDetailBLL : GenericBLL<RelServiceInvoiceDetailReceptionDetail, RelServiceInvoiceDetailReceptionDetailDAL, Int32, RelFinder>
    {
		public RelServiceInvoiceDetailReceptionDetailBLL(LoginInfo li) : base(li) { }
    }
}
