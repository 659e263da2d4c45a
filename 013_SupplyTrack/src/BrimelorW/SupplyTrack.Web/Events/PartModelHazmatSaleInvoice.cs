/*
 * Supplies the placeholder values for a sales-invoice notification. GetDocumentIdentifier exposes
 * IdSalesInvoice, or null when it is unset. FillReplacements loads the current user and the
 * FacturaVenta record for that id, then sets the invoice number, the user name and the invoice
 * link.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using System.Web;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class PartModelHazmatSaleInvoice : BusinessEventRuntime
    {
        public Int32? IdSalesInvoice;
        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesInvoice.HasValue)
                return new DocumentIdentifier() { IdSalesInvoice = IdSalesInvoice.Value };
            return null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            LoginInfo LogIn = GetLoginInfo();
            FacturaVentaBLL bll = new FacturaVentaBLL(LogIn);
            UserBLL BLL = new UserBLL(LogIn);
            User usuario = new User();
            usuario = BLL.Select(LogIn.Login);
            // IdSalesInvoice.Value throws InvalidOperationException when the id is null, so the id
            // must be set before replacements are filled.
            FacturaVenta factura = bll.Select(IdSalesInvoice.Value);

            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            replacements.Set("#UserName#", usuario.Name);
            // The link is built from the invoice id and its company id, both taken from the loaded
            // record.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));
        }
    }
}
