// Written for the build: the fields behind Pag_AddSaleInvoice.isInvoiceClose and isAutorized
// (src/SupplyTrack.WEB/Forms/Pag_AddSaleInvoice.aspx.cs): whether the invoice is closed, and whether the user has the
// profile to lock or unlock the pedimento/document of the invoice.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice
    {
        private bool isInvoiceClosed;
        private bool isAutorizedUnlock;
    }
}
