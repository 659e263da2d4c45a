/*
 * Builds the placeholder values for a shipping notice changed at closing: the notice's folio as
 * the document number, and a view link built from the notice id and its company.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ShippingNoticeModifiedAtClosing : BusinessEventRuntime
    {
        public int? IdShippingNotice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShippingNotice.HasValue)
            {
                return new DocumentIdentifier()
                           {
                               IdShippingNotice = IdShippingNotice.Value
                           };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var info = GetLoginInfo();

            var shippingNoticeBLL = new ShippingNoticeBLL(info);
            // IdShippingNotice.Value throws InvalidOperationException when the id was never set,
            // so the id must be filled before replacements are requested.
            var shippingNotice = shippingNoticeBLL.Select(IdShippingNotice.Value);

            replacements.Set("#DocumentNumber#", shippingNotice.Folio);
            replacements.Set("#DocumentURL#",
                Urls.Brimelor__ViewShippingNotice(shippingNotice.IdShippingNotice, shippingNotice.IdCompany));
        }
    }
}
