/*
 * Business event keyed by a purchase-invoice detail id; GetDocumentIdentifier returns an
 * identifier carrying IdPurchaseInvoiceDetail when it is set, and null otherwise.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceWithoutReleaseEvent : BusinessEventRuntime
    {
        public int? IdPurchaseInvoiceDetail;




        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoiceDetail != null)
            {

                return new DocumentIdentifier()
                {
                    IdPurchaseInvoiceDetail = (int)IdPurchaseInvoiceDetail
                };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
        }
    }
}
