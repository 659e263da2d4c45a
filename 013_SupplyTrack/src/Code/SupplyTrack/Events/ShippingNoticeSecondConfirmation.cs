/*
 * Builds the placeholder values for a shipping notice second confirmation. The notice is loaded by
 * id, its company supplies the short name and the logged-in user supplies the user name, next to
 * the folio and the view link.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ShippingNoticeSecondConfirmation : BusinessEventRuntime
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
            // Requires IdShippingNotice to be set, since .Value throws otherwise.
            var shippingNotice = shippingNoticeBLL.Select(IdShippingNotice.Value);
            var enti = new EntidadBLL(info);
            var ent = enti.Select(shippingNotice.IdCompany);
            var user = new UserBLL(info);
            var useri = new User();
            // The cast calls Select on the generic base type with a string key, so the user is
            // looked up by login name; the empty User created just above is replaced.
            useri = ((GenericBLL<User, UserDAL, string, UserFinder>)user).Select(info.Login);

            replacements.Set("#DocumentNumber#", shippingNotice.Folio);
            replacements.Set("#CompanyName#", ent.NombreCorto);
            replacements.Set("#DocumentURL#",
                Urls.Brimelor__ViewShippingNotice(shippingNotice.IdShippingNotice, shippingNotice.IdCompany));
            replacements.Set("#UserName#", useri.Name);
        }
    }
}
