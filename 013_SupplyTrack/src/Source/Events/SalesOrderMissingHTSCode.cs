/*
 * Provides the sales order key, two placeholders and an optional exception record for an event on
 * a sales order. FillReplacements loads the order by IdSalesOrder and fills the order number and
 * its view link. GetExceptionTrack hands back whatever exceptionTrack was assigned, or null when
 * none was.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class SalesOrderMissingHTSCode : BusinessEventRuntime
    {
        public int? IdSalesOrder;
        public Objects.ExceptionTrack exceptionTrack;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdSalesOrder != null)
            {
                return new Objects.DocumentIdentifier
                {
                    IdSalesOrder = this.IdSalesOrder
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            var login = this.GetLoginInfo();
            OrdenVentaBLL ovbll = new OrdenVentaBLL(login);
            // IdSalesOrder must be set first, because .Value on a null int? throws
            // InvalidOperationException.
            var ov = ovbll.Select(this.IdSalesOrder.Value);
            replacements.Set("#DocumentNumber#", ov.NumeroOrden);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewOrder(ov.IdOrden, ov.IdCompania));
        }

        public override Objects.ExceptionTrack GetExceptionTrack()
        {
            if (this.exceptionTrack != null)
            {
                return this.exceptionTrack;
            }

            return null;
        }
    }
}
