// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchTPSInvoice.aspx answers and no first-commit file holds, opened by
// the TPS invoice search control (SupplyTrackSearchTPSInvoice: Pop_ServiceDetailTPSInvoice, Pop_AddInvoiceDetailFromOrderService; ServiceDetailCommonControl): the company's TPS invoices (TPSInvoiceBLL.Select), by number, handing back IdTPSInvoice (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchTPSInvoice : SearchPopupPage<TPSInvoiceFinder>
    {
        protected override string IdField { get { return "IdTPSInvoice"; } }
        protected override string NumberField { get { return "NumeroFactura"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, TPSInvoiceFinder p_Finder)
        {
            return new TPSInvoiceBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
