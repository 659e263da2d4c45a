/*
 * Business event for a newly created shipping notice. FillReplacements loads the notice, the
 * company entity named by the notice's IdCompany and the logged-in user. It then fills the folio,
 * the company's short name, the notice URL and the user's name.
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
    public class ShippingNoticeCreated : BusinessEventRuntime
    {
        public Nullable<System.Int32> IdShippingNotice;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Returns null when no notice id was set.
            if (IdShippingNotice != null)
            {
                return new Objects.DocumentIdentifier()
                {
                    IdShippingNotice = IdShippingNotice.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo lInfo = this.GetLoginInfo();

            BLL.ShippingNoticeBLL shippingNoticeBLL = new BLL.ShippingNoticeBLL(lInfo);
            Objects.ShippingNotice shipngN = shippingNoticeBLL.Select(IdShippingNotice.Value);

            BLL.EntidadBLL entidadBLL = new BLL.EntidadBLL(lInfo);
            // The company comes from the notice, not from the login.
            Objects.Entidad entityC = entidadBLL.Select(shipngN.IdCompany);

            BLL.UserBLL userBLL = new BLL.UserBLL(lInfo);
            // This empty User is replaced by the Select result two lines down.
            Objects.User userE = new Objects.User();

            // The user is looked up by the current login, so #UserName# names whoever raised the
            // event.
            userE = userBLL.Select(lInfo.Login);

            replacements.Set("#DocumentNumber#", shipngN.Folio);
            replacements.Set("#CompanyName#", entityC.NombreCorto);
            replacements.Set("#DocumentURL#", Urls.Brimelor__ViewShippingNotice(shipngN.IdShippingNotice, shipngN.IdCompany));
            replacements.Set("#UserName#", userE.Name);
        }
    }

}
