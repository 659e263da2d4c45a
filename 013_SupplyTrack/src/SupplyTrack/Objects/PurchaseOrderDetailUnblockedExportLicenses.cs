/*
 * Business event for a purchase order line whose export licenses were unblocked. It is tied to the
 * order line only when IdPurchaseOrderDetail has a value. FillReplacements leaves the replacement
 * set unchanged.
 */
using System;
using System.Collections.Generic;
using Objects = SupplyTrack.Objects;
using BLL = SupplyTrack.BLL;
// using SupplyTrack.Enum;
using SupplyTrack.Exceptions;
// using SupplyTrack.Constants;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseOrderDetailUnblockedExportLicenses : BusinessEventRuntime
    {
        public Nullable<System.Int32> IdPurchaseOrderDetail;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Without an id, GetDocumentIdentifier returns null.
            if (IdPurchaseOrderDetail != null)
            {
                return new Objects.DocumentIdentifier()
                {
                    IdPurchaseOrderDetail = IdPurchaseOrderDetail.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
           
        }
    }

}
