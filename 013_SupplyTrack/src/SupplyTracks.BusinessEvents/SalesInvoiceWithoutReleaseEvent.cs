/*
 * Business event for a sales invoice detail without a release, identified by the invoice detail
 * id. FillReplacements walks from that detail to its sales invoice and also loads the current
 * user, to fill the invoice number, view URL, item label and user name.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Events;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.ServiceModel;
using System.Collections;

namespace SupplyTrack.Events
{
    public class SalesInvoiceWithoutReleaseEvent : SupplyTrack.Events.BusinessEventRuntime
    {
        public int? IdSalesInvoiceDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesInvoiceDetail.HasValue)
            {
                return new DocumentIdentifier() { IdSalesInvoiceDetail = this.IdSalesInvoiceDetail.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = this.GetLoginInfo();
            FacturaVentaBLL bll = new FacturaVentaBLL(li);
            UserBLL os = new UserBLL(li);
            User User = new User();
            FacturaDetalleBLL detalle = new FacturaDetalleBLL(li);
            FacturaDetalle det = new FacturaDetalle();
            // The cast picks the GenericBLL Select that takes the string login as its key,
            // returning the logged-in user.
            User = ((GenericBLL<User, UserDAL, string, UserFinder>)os).Select(li.Login);
            det = detalle.Select(IdSalesInvoiceDetail.Value);
            // The invoice header comes from the detail's IdFactura, so the detail must be loaded
            // first.
            FacturaVenta fv = bll.Select(det.IdFactura);

            replacements.Set("#DocumentNumber#", fv.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fv.IdFactura, fv.IdCompania));
            replacements.Set("#DocumentItem#", Resources.SupplyTrack.Item + " " + det.Item.ToString());
            replacements.Set("#UserName#", User.Name);

        }

    }
}
