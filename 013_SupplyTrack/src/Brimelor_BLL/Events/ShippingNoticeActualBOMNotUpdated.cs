/*
 * Describes a shipping-notice event keyed by IdShippingNotice. FillReplacements loads the
 * ShippingNotice with the current login and puts its Folio and view link into the #DocumentNumber#
 * and #DocumentURL# placeholders.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ShippingNoticeActualBOMNotUpdated : BusinessEventRuntime
    {
        // параметры

        public int? IdShippingNotice;
        
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShippingNotice != null)
            {
                return new DocumentIdentifier
                {
                    IdShippingNotice  = IdShippingNotice 
                };
            }
            return null;
        }

        /// <summary>
        /// IdShippingNotice must be set before this runs, as .Value throws on null; the URL helper
        /// called here has a double underscore in its name.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(loginInfo);
            ShippingNotice shippingNotice = shippingNoticeBLL.Select(IdShippingNotice.Value);
            replacements.Set("#DocumentNumber#",shippingNotice.Folio);
            replacements.Set("#DocumentURL#",Urls.Brimelor__ViewShippingNotice(shippingNotice.IdShippingNotice, shippingNotice.IdCompany));
        }
    }
}
