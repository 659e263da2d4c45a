/*
 * Business-layer class for ShipmentTraficoPEPO with two methods that forward an IdShipmentTrafico
 * to one DAL instance created with the object. One checks whether a record exists; the other
 * fetches it.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ShipmentTraficoPEPOBLL : GenericBLL<ShipmentTraficoPEPO, ShipmentTraficoPEPODAL, int, ShipmentTraficoPEPO>
    {
        private ShipmentTraficoPEPODAL objShipmentPEPODAL = new ShipmentTraficoPEPODAL();
        public ShipmentTraficoPEPOBLL(LoginInfo loginInfo) : base(loginInfo) { }

        public bool ExistsShipmentTraficoPEPOByIdShipmentTrafico(int idShipmentTrafico)
        {
            return objShipmentPEPODAL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico);
        }

        /// <summary>
        /// This method adds no handling of its own for a missing record, so callers can check
        /// ExistsShipmentTraficoPEPOByIdShipmentTrafico first.
        /// </summary>
        public SupplyTrack.Objects.ShipmentTraficoPEPO SelectShipmentTraficoPEPOByIdShipmentTrafico(int idShipmentTrafico)
        {
            return objShipmentPEPODAL.SelectShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico);
        }
    }
}
