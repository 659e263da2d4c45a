// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchInvoices.aspx answers and no first-commit file holds,
// opened by the invoice search control (SupplyTrackSearchInvoice: Pag_Comment, Pag_EventManagement, Pag_CarrierRelease, the
// service detail popups, ...) with the invoice type (Type: P purchase, S sale, SCM, A all): the company's invoices of that
// type as the control's own lookup finds them (FacturaBLL for all, FacturaCompraBLL for purchase and SCM, FacturaVentaBLL
// for sale), by number, handing back IdFactura (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchInvoices : SearchPopupPage<FacturaFinder>
    {
        protected override string IdField { get { return "IdFactura"; } }
        protected override string NumberField { get { return "NumeroFactura"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, FacturaFinder p_Finder)
        {
            p_Finder.Activo = true;
            p_Finder.NumberType = 'A';
            switch (Request.QueryString["Type"])
            {
                case "P":
                case "SCM":
                    p_Finder.Tipo = Request.QueryString["Type"] == "SCM" ? 'S' : default(char);
                    return new FacturaCompraBLL(p_LoginInfo).Select(p_Finder);
                case "S":
                    p_Finder.ConDetalleServicio = false;
                    return new FacturaVentaBLL(p_LoginInfo).Select(p_Finder);
                default:
                    p_Finder.SelectInvoiceOnly = true;
                    p_Finder.Tipo = 'F';
                    return new FacturaBLL(p_LoginInfo).Select(p_Finder);
            }
        }
    }
}
