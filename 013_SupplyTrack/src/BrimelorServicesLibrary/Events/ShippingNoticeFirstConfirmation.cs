/*
 * Ties a business event to a shipping notice. It fills placeholders with the notice's folio, its
 * company's short name, a link to the notice and the name of the logged-in user.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ShippingNoticeFirstConfirmation : BusinessEventRuntime
    {
        public int? IdShippingNotice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShippingNotice.HasValue)
            {
                return new DocumentIdentifier { IdShippingNotice = IdShippingNotice.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(login);
            ShippingNotice shippingNotice = shippingNoticeBLL.Select(IdShippingNotice.Value);
            EntidadBLL entidad = new EntidadBLL(login);
            // The company is looked up from the notice's IdCompany, which also goes into the URL
            // below.
            Entidad _Entidad = entidad.Select(shippingNotice.IdCompany);
            UserBLL user = new UserBLL(login);
            // The new User is replaced at once by the lookup result, so only
            // user.Select(login.Login) decides which name is shown.
            User _User = new User();
            _User = user.Select(login.Login);
            replacements.Set("#DocumentNumber#", shippingNotice.Folio); //Folio
            replacements.Set("#CompanyName#", _Entidad.NombreCorto);
            replacements.Set("#DocumentURL#", Urls.Brimelor__ViewShippingNotice(shippingNotice.IdShippingNotice, shippingNotice.IdCompany)); //Url
            replacements.Set("#UserName#", _User.Name); //Nombre Usuario
        }

    }
}
