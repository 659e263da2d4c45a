/*
 * Business event for a closed shipping notice, identified by the notice id when set.
 * FillReplacements loads the notice, then the company entity named by its IdCompany, and the
 * current user, to fill folio, company short name, view URL and user name.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Events;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.ServiceModel;
using System.Collections;

namespace SupplyTrack.Events
{
    public class ShippingNoticeClosed : SupplyTrack.Events.BusinessEventRuntime
    {
        public int? IdShippingNotice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShippingNotice.HasValue)
            {
                return new DocumentIdentifier() { IdShippingNotice = this.IdShippingNotice.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = this.GetLoginInfo();
            ShippingNoticeBLL bll = new ShippingNoticeBLL(li);
            ShippingNotice fc = bll.Select(IdShippingNotice.Value);
            EntidadBLL os = new EntidadBLL(li);
            // The company is looked up from the notice just loaded, so this must follow the notice
            // Select.
            Entidad Entidad = os.Select(fc.IdCompany);
            UserBLL os2 = new UserBLL(li);
            User User = new User();

            // The cast selects GenericBLL's Select keyed by the string login.
            User = ((GenericBLL<User, UserDAL, string, UserFinder>)os2).Select(li.Login);

            replacements.Set("#DocumentNumber#", fc.Folio);
            replacements.Set("#CompanyName#", Entidad.NombreCorto);
            replacements.Set("#DocumentURL#", Urls.Brimelor__ViewShippingNotice(fc.IdShippingNotice, fc.IdCompany));
            replacements.Set("#UserName#", User.Name);
        }

    }
}
