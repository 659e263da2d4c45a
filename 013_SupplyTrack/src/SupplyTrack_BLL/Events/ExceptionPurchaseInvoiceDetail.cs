/*
 * Business event tied to a single purchase invoice detail. It exposes that detail's id as the
 * document identifier and returns whatever ExceptionTrack was attached. It also fills message
 * replacements with the parent invoice's number and view URL, loading the detail first and then
 * its invoice.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Bindings.ExceptionTrackDS;
using SupplyTrack.Bindings;
using System.Data.Common;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ExceptionPurchaseInvoiceDetail : BusinessEventRuntime
    {
        /// <summary>
        /// Nullable; without a value the event yields no document identifier.
        /// </summary>
        public int? IdPurchaseInvoiceDetail;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoiceDetail.HasValue)
            {
                return new DocumentIdentifier()
                {
                    IdPurchaseInvoiceDetail = IdPurchaseInvoiceDetail.Value,
                };
            }

            return null;
        }

        /// <summary>
        /// Returns the attached track as it is, or null when none was set.
        /// </summary>
        public override ExceptionTrack GetExceptionTrack()
        {
            if (exceptionTrack != null)
            {
                return exceptionTrack;
            }

            return null;
        }

        /// <summary>
        /// Requires IdPurchaseInvoiceDetail to have a value, because .Value throws
        /// InvalidOperationException otherwise. The detail is loaded first because only it carries
        /// the IdFactura needed to load the invoice.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = this.GetLoginInfo();
            FacturaCompraBLL fcBLL = new FacturaCompraBLL(login);
            FacturaDetalleBLL fdBLL = new FacturaDetalleBLL(login);
            FacturaDetalle fdobj = fdBLL.Select(IdPurchaseInvoiceDetail.Value);
            FacturaCompra fc = fcBLL.Select(fdobj.IdFactura);
            replacements.Set("#DocumentNumber#", fc.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fc.IdFactura,fc.IdCompania));
        }
    }
}
