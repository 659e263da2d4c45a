/*
 * Raises a blocked-export-license event for a sales order detail, identified by that detail's id
 * when set and by null otherwise.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class SalesOrderDetailBlockedExportLicenses : BusinessEventRuntime
    {
        public int? IdSalesOrderDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesOrderDetail.HasValue)
            {
                return new DocumentIdentifier()
                           {
                               IdSalesOrderDetail = IdSalesOrderDetail.Value
                           };
            }
            return null;
        }

        /// <summary>
        /// Sets no placeholder values, so the replacements pass through unchanged.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
        }
    }
}
