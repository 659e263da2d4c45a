/*
 * Fills the placeholder values for a notice about an authorized sales invoice. FillReplacements
 * loads the invoice by IdSalesInvoice, then looks up the authorizing user and the invoice's
 * location. Each lookup goes through its own BLL object built from the same login info. The
 * invoice number, user name, view link and location are then written into the replacement set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class SalesInvoiceAuthorized : BusinessEventRuntime
    {
        /// <summary>
        /// Must be set before FillReplacements runs, because the (int) cast there throws
        /// InvalidOperationException on null; GetDocumentIdentifier just returns null when it is
        /// unset.
        /// </summary>
        public int? IdSalesInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesInvoice != null)
            {
                return new DocumentIdentifier
                {
                    IdSalesInvoice = IdSalesInvoice.Value
                };
            }
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo LoginInfo = GetLoginInfo();

            SupplyTrack.BLL.FacturaVentaBLL InvoiceBLL = new SupplyTrack.BLL.FacturaVentaBLL(LoginInfo);
            SupplyTrack.Objects.FacturaVenta ClassDetail = InvoiceBLL.Select((int)IdSalesInvoice);

            SupplyTrack.BLL.UserBLL UserBLL = new SupplyTrack.BLL.UserBLL(LoginInfo);
            SupplyTrack.Objects.User UserFinder = new User();

            UserFinder = UserBLL.Select(ClassDetail.AutorizadoPor);

            SupplyTrack.BLL.UbicacionBLL UbicacionBLL = new SupplyTrack.BLL.UbicacionBLL(LoginInfo);
            SupplyTrack.Objects.Ubicacion UbicacionData = new SupplyTrack.Objects.Ubicacion();

            UbicacionData = UbicacionBLL.SelectLocationById(new SupplyTrack.Objects.Ubicacion
                                                         {
                                                             IdUbicacion = ClassDetail.IdUbicacion
                                                         });

            replacements.Set("#DocumentNumber#", ClassDetail.NumeroFactura);

            // When no user is found for the authorizer value, that raw value is shown as the user
            // name instead.
            if (UserFinder != null)
            {
                replacements.Set("#UserName#", UserFinder.Name);
            }
            else
            {
                replacements.Set("#UserName#", ClassDetail.AutorizadoPor);
            }
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewInvoice(ClassDetail.IdFactura, ClassDetail.IdCompania));

            // #GoodLocation# is set only when the location lookup returns a record; otherwise it
            // stays unset.
            if (UbicacionData != null)
            {
                replacements.Set("#GoodLocation#", UbicacionData.NumeroUbicacion);
            }
        }
    }
}
