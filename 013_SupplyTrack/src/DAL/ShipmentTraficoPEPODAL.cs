/*
 * Reads and writes shipment PEPO records through iBATIS mapped statements, keyed by the shipment
 * traffic id. The constructor sets the inherited insert and update statement ids, and each query
 * method fetches the shared mapper on first use.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ShipmentTraficoPEPODAL : GenericDAL<ShipmentTraficoPEPO, int, ShipmentTraficoPEPO>
    {
        public ShipmentTraficoPEPODAL()
        {
            this.insertString = "InsertShipmentTraficoPEPO";
            this.updateString = "UpdateShipmentTraficoPEPO";
        }

        /// <summary>
        /// Runs the existence statement and unboxes its single result as a bool, so a caller can
        /// test for a row without loading it.
        /// </summary>
        public bool ExistsShipmentTraficoPEPOByIdShipmentTrafico(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("ExistsShipmentTraficoPEPOByIdShipmentTrafico", idShipmentTrafico);
        }

        public ShipmentTraficoPEPO SelectShipmentTraficoPEPOByIdShipmentTrafico(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ShipmentTraficoPEPO>("SelectShipmentTraficoPEPOByIdShipmentTrafico", idShipmentTrafico);
        }

    }
}
