// Written for the build: FacturaCompraBLL.InsertFromCFDI, that the page completing a purchase invoice from a received CFDI
// (src/PRIVONIX/web/Formas/Pag_CompleteInvoiceCFDI.aspx.cs) calls to save the invoice header it built from the CFDI; the
// page then links the CFDI (InvoiceCFDBLL.UpdateInvoiceCFDDEtailLinkedInvoice) and attaches its PDF and XML, and saves
// later changes with Update.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        /// <summary>Inserts the purchase invoice built from a CFDI; returns its id.</summary>
        public int InsertFromCFDI(FacturaCompra invoice)
        {
            int idInvoice = Insert(invoice);
            invoice.IdFactura = idInvoice;
            return idInvoice;
        }
    }
}
