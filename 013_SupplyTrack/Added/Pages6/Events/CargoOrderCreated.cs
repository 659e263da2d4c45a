// Written for the build: business event raised when a cargo order is created (Pag_CargoOrder raises it in a using block;
// NotificationTemplateBLL matches it with CargoOrderModified and CargoOrderClosed); no first-commit file holds it. Same
// form as CargoOrderClosed and CargoOrderModified.
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class CargoOrderCreated : BusinessEventRuntime
    {
        public int? idCargoOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (idCargoOrder.HasValue)
                return new DocumentIdentifier { IdCargoOrder = idCargoOrder.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            CargoOrderDAL cargoOrderDAL = new CargoOrderDAL();
            LoginInfo login = this.GetLoginInfo();
            UserBLL userBLL = new UserBLL(login);
            User user = userBLL.Select(login.Login);
            CargoOrder cargoOrder = cargoOrderDAL.SelectCargoOrderById(idCargoOrder.Value);
            replacements.Set("#DocumentNumber#", cargoOrder.CargoOrderNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_CargoOrder(cargoOrder.IdCargoOrder, cargoOrder.IdCompany, cargoOrder.OperationType));
            replacements.Set("#UserName#", user.Name);
        }
    }
}
