/*
 * Notification event for a cargo order that has changed. GetDocumentIdentifier ties the event to
 * idCargoOrder and returns null when that id is unset. FillReplacements loads that cargo order and
 * the signed-in user to fill the document number, link and user name placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class CargoOrderModified : BusinessEventRuntime
    {
        public int? idCargoOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (idCargoOrder.HasValue)
            {
                return new DocumentIdentifier
                           {
                               IdCargoOrder = idCargoOrder.Value,
                           };
            }

            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            CargoOrderDAL objCargoOrderDAL = new CargoOrderDAL();
            CargoOrder objCargoOrder = new CargoOrder();
            LoginInfo login = this.GetLoginInfo();
            UserBLL objUserBLL = new UserBLL(login);
            User objUser = new User();

            objUser = objUserBLL.Select(login.Login);
            // idCargoOrder.Value throws when the id was never set, so the field must be assigned
            // before replacements are filled.
            objCargoOrder = objCargoOrderDAL.SelectCargoOrderById(idCargoOrder.Value);
            replacements.Set("#DocumentNumber#", objCargoOrder.CargoOrderNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_CargoOrder(objCargoOrder.IdCargoOrder, objCargoOrder.IdCompany, objCargoOrder.OperationType));
            replacements.Set("#UserName#", objUser.Name);
        }
    }
}
