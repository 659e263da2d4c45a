/*
 * Gives a business event the cargo order it concerns. It fills the #DocumentNumber#, #DocumentURL#
 * and #UserName# placeholders from that order and from the logged-in user.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.Shared.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class CargoOrderClosed : BusinessEventRuntime
    {
        // Parameters
        public int? idCargoOrder;

        /// <summary>
        /// Returns null when no cargo order id was set, which leaves the event with no document to
        /// point at.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (idCargoOrder.HasValue) 
            {
                return new DocumentIdentifier
                {
                    IdCargoOrder = idCargoOrder.Value
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Requires idCargoOrder to be set, because .Value throws InvalidOperationException
        /// otherwise. The user is looked up by the current login only to get the display name.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            //Default values
            CargoOrderDAL cargoOrderDAL = new CargoOrderDAL();
            CargoOrder cargoOrder = new CargoOrder();
            SupplyTrack.Objects.LoginInfo currentUser = this.GetLoginInfo();

            //BLL
            UserBLL userBLL = new UserBLL(currentUser);
            SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();

            user = userBLL.Select(currentUser.Login);

            cargoOrder = cargoOrderDAL.SelectCargoOrderById(idCargoOrder.Value);

            replacements.Set("#DocumentNumber#", cargoOrder.CargoOrderNumber);
            // The link is built from the order id, the order's company and its operation type.
            replacements.Set("#DocumentURL#", Urls.Brimelor_CargoOrder(cargoOrder.IdCargoOrder, cargoOrder.IdCompany, cargoOrder.OperationType));

            replacements.Set("#UserName#", user.Name);
        }
    }
}
