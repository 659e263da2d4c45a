/*
 * Defines a business event keyed by a sales order detail id. GetDocumentIdentifier returns null
 * when the id is unset.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class SalesOrderDetailUnblockedExportLicenses : BusinessEventRuntime
    {
        /// <summary>
        /// Id Movimiento Inventario
        /// </summary>
        public int? IdSalesOrderDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesOrderDetail.HasValue)
            {
                return new DocumentIdentifier
                {
                    IdSalesOrderDetail = IdSalesOrderDetail.Value
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Left empty, so this event adds no placeholder values and needs no lookups.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
        }
    }
}
