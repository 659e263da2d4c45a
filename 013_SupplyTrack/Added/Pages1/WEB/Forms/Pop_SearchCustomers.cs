// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchCustomers.aspx answers and no first-commit file holds, opened by
// the customer buttons of the invoice pages (Pag_SearchSaleInvoice, Pag_UpdatePaymentDate, Pag_InvoiceTemplate, Out_AddSaleInvoice and
// Pop_AddPreformaInvoices with Sale=True; Pag_AddPurchaseInvoice, Pag_PurchaseInvoiceFromBL, Pag_PurchaseInvoiceOrderServiceBL,
// Pag_AddSameInvoice, Pag_CompleteInvoiceCFDI and Pag_SearchSCMInvoice, with SCM when theirs is): the customer locations their own
// validate buttons find for the number typed (a sale's: FacturaVentaBLL.SelectCustomer, the company's customers; a purchase's:
// FacturaCompraBLL.SelectCustomer, the company's locations), by number, handing back IdUbicacion, which those buttons read (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchCustomers : SearchPopupPage<UbicacionFinder>
    {
        protected override string IdField { get { return "IdUbicacion"; } }
        protected override string NumberField { get { return "NumeroUbicacion"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, UbicacionFinder p_Finder)
        {
            if (Request.QueryString["Sale"] != null)
                return new FacturaVentaBLL(p_LoginInfo).SelectCustomer(string.Empty, -1);
            return new FacturaCompraBLL(p_LoginInfo).SelectCustomer(-1, string.Empty, Request.QueryString["SCM"] != null);
        }
    }
}
