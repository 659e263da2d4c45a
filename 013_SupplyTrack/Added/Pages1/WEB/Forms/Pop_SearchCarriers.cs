// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchCarriers.aspx answers and no first-commit file holds, opened by
// the carrier buttons of Pag_SearchYMSReception, Pag_SearchCargoRelease, Pag_SearchBLMaster, Pag_AddBLMaster, the invoice pages (Pag_AddPurchaseInvoice, Pag_AddSaleInvoice, Pag_AddSameInvoice, Pag_CompleteInvoiceCFDI, Pag_PurchaseInvoiceFromBL, Pag_PurchaseInvoiceOrderServiceBL, Pag_InvoiceTemplate, Pag_CarrierInvoiceApproval) and Pop_SearchNotShippedMerchandise: the company's carriers (TransportistaBLL.Select), by number, handing back the carrier's IdEntidad, which their validate buttons read (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchCarriers : SearchPopupPage<EntidadFinder>
    {
        protected override string IdField { get { return "IdEntidad"; } }
        protected override string NumberField { get { return "NumeroEntidad"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, EntidadFinder p_Finder)
        {
            return new TransportistaBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
