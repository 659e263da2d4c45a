// Written for the build: the releases an invoice line is related to; Pop_AddEditInvoiceItem binds grdReleases to
// invoiceDetail.LstRelease for purchase (FacturaDetalleCompra) and sale (FacturaDetalleVenta) lines alike.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class FacturaDetalle
    {
        public IList<Release> LstRelease { get; set; } = new List<Release>();
        public IList<MaxMinEvent> LstMaxMinEvent { get; set; } = new List<MaxMinEvent>();
    }
}
