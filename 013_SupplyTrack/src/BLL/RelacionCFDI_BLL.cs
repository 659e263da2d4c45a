/*
 * Adds a lookup by shipment id to the int-keyed complement-shipment logic inherited from
 * GenericBLL.
 */
using InventoryEngine.Shared;
using BrimelorD.Logic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
// using Objects; // namespace declared nowhere

namespace SupplyTrack.BLL
{
    public class ComplementShipmentBLL : GenericBLL<ComplementShipment, ComplementShipmentDAL, int, ComplementShipment>
    {
        /// <summary>
        /// The login info goes only to the base constructor.
        /// </summary>
        public ComplementShipmentBLL(LoginInfo loginInfo) : base(loginInfo) { }

        public ComplementShipment SelectByIdShipment(int IdPartialShipment)
        {
            // This lookup builds its own DAL and does not pass the login info to it.
            ComplementShipmentDAL complementShipmentDAL = new ComplementShipmentDAL();
            return complementShipmentDAL.SelectByIdShipment(IdPartialShipment);
        }
    }
}
