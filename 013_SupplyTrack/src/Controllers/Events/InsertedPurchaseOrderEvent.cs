/*
 * Business event raised for an inserted purchase order. It points to its document only when
 * IdPurchaseOrder has a value; otherwise GetDocumentIdentifier returns null. It adds no
 * replacement values.
 */
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class InsertedPurchaseOrderEvent : BusinessEventRuntime
    {
        public int? IdPurchaseOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdPurchaseOrder.HasValue ? new DocumentIdentifier { IdPurchaseOrder = IdPurchaseOrder.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> @required)
        {
        }
    }
}
