/*
 * Passes shipment trafico POPD lookups, existence and transbordo checks, and inserts and updates
 * from PEPO data straight to a single data-access object. It adds no validation or error handling,
 * so any exception from the data layer reaches the caller.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ShipmentTraficoPOPDBLL : GenericBLL<ShipmentTraficoPOPD, ShipmentTraficoPOPDDAL, int, ShipmentTraficoPOPD>
    {
        /// <summary>
        /// Created once per BLL instance and reused by every method below, so all calls on the same
        /// BLL share it.
        /// </summary>
        private ShipmentTraficoPOPDDAL objShipmentPEPODAL = new ShipmentTraficoPOPDDAL();

        // Método Constructor
        public ShipmentTraficoPOPDBLL(LoginInfo loginInfo)
            : base(loginInfo)
        { }

        public bool ExistsShipmentTraficoPOPDByIdShipmentTrafico(int idShipmentTrafico)
        {
            return objShipmentPEPODAL.ExistsShipmentTraficoPOPDByIdShipmentTrafico(idShipmentTrafico);
        }

        public ShipmentTraficoPOPD SelectShipmentTraficoPOPDByIdShipmentTrafico(int idShipmentTrafico)
        {
            return objShipmentPEPODAL.SelectShipmentTraficoPOPDByIdShipmentTrafico(idShipmentTrafico);
        }

        public bool SelectTransbordo(int idShipmentTrafico)
        {
            return objShipmentPEPODAL.SelectTransbordo(idShipmentTrafico);
        }

        /// <summary>
        /// Keyed by the POPD record's own id, not by the shipment trafico id used by the lookup
        /// above.
        /// </summary>
        public ShipmentTraficoPOPD SelectShipmentTraficoPOPDByIdShipmentTraficoPOPD(int IdShipmentTraficoPOPD)
        {
            return objShipmentPEPODAL.SelectShipmentTraficoPOPDByIdShipmentTraficoPOPD(IdShipmentTraficoPOPD);
        }

        /// <summary>
        /// Both the insert and the update take a record built from PEPO data, and the caller
        /// decides which one to call.
        /// </summary>
        public void InsertPOPDFromPEPO(ShipmentTraficoPOPD objShipmentTraficoPOPD)
        {
            objShipmentPEPODAL.InsertPOPDFromPEPO(objShipmentTraficoPOPD);
        }

        public void UpdatePOPDFromPEPO(ShipmentTraficoPOPD objShipmentTraficoPOPD)
        {
            objShipmentPEPODAL.UpdatePOPDFromPEPO(objShipmentTraficoPOPD);
        }
    }
}
