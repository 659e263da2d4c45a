/*
 * Carries a sales invoice id, plus model and reason text set by the caller, and copies the two
 * strings straight into the notification placeholders with no lookup.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class SalesInvoicesNotDischarge : BusinessEventRuntime
    {
        public int? IdSalesInvoice;
        public string Reason;
        public string Models;

        /// <summary>
        /// Returns null when no invoice id has been set.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesInvoice != null)
            {
                return new DocumentIdentifier
                {
                    IdSalesInvoice = IdSalesInvoice.Value
                };
            }
            else
                return null;
        }


        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            replacements.Set("#ModelNumber#", Models);
            replacements.Set("#ReasonNotdischarge#", Reason);
        }
    }
}
