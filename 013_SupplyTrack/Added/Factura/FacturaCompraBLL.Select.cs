// Written for the build: FacturaCompraBLL.Select(id) as Pag_AddPurchaseInvoice's Show_Invoice reads it, the invoice with
// its part lines (Detalles) and service lines (DetallesServicios), which the page totals.
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        /// <summary>The purchase invoice of that id with its part and service lines.</summary>
        public override FacturaCompra Select(int id)
        {
            FacturaCompra invoice = base.Select(id);
            if (invoice == null) return null;
            if (invoice.Detalles == null) invoice.Detalles = SelectPartsDetails(id);
            if (invoice.DetallesServicios == null)
            {
                FacturaDetalleServicioDAL serviceDAL = new FacturaDetalleServicioDAL();
                serviceDAL.Map = this.mapper;
                invoice.DetallesServicios = serviceDAL.Select(new FacturaDetalleFinder { IdFactura = id, Culture = this.culture });
            }
            return invoice;
        }
    }
}
