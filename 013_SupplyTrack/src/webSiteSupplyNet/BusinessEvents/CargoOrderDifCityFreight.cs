/*
 * A business event tied to one cargo order. It reports that order as its document and fills
 * message placeholders with the order number, a link to the order and the current user's name. The
 * caller must set idCargoOrder before the event is used.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class CargoOrderDifCityFreight : BusinessEventRuntime
    {
        public int? idCargoOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Returns null when no cargo order id was set, so the event then names no document.
            if (idCargoOrder.HasValue)
            {
                return new DocumentIdentifier
                {
                    IdCargoOrder = idCargoOrder.Value
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            CargoOrderDAL cargoOrderDAL = new CargoOrderDAL();
            CargoOrder cargoOrder = new CargoOrder();

            LoginInfo login = GetLoginInfo();
            UserBLL userBLL = new UserBLL(login);
            User user = new User();
            // The cast to the GenericBLL base calls its Select keyed by the login string, which
            // fetches the user record for the current login.
            user = ((GenericBLL<User, UserDAL, string, UserFinder>)userBLL).Select(login.Login);
            // Reading .Value throws InvalidOperationException when idCargoOrder is unset, so the
            // id must be assigned before replacements are filled.
            cargoOrder = cargoOrderDAL.SelectCargoOrderById(idCargoOrder.Value);

            replacements.Set("#DocumentNumber#", cargoOrder.CargoOrderNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_CargoOrder(cargoOrder.IdCargoOrder, cargoOrder.IdCompany, cargoOrder.OperationType));
            replacements.Set("#UserName#", user.Name);
        }

    }
}
