// Written for the build: FacturaCompraBLL.SelectObjectFacturaCompraOfDetail that PackingListBLL
// (src/SupplyTrack_v2/App_Code/BLL/PackingListBLL.cs) calls and no fragment holds: the purchase invoice an invoice
// detail belongs to, read by the DAL method of the same name (src/SupplyTrack/DAL/FacturaCompraDAL.cs), in the form of
// the sibling SelectCompanySubsidiary.
using System;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        public FacturaCompra SelectObjectFacturaCompraOfDetail(int idInvoiceDetail)
        {
            FacturaCompraDAL dalInvoice = new FacturaCompraDAL();
            dalInvoice.Map = this.mapper;

            try
            {
                return dalInvoice.SelectObjectFacturaCompraOfDetail(idInvoiceDetail);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current != null ? HttpContext.Current.Request.Url.AbsoluteUri : string.Empty);
            }
        }
    }
}
