/*
 * Stores and reads the ShipmentTraficoPDADespacho record of a shipment. The constructor sets the
 * inherited insert and update statement ids, and two methods fetch the record or test whether it
 * exists by shipment id. Both methods fill the inherited mapper from Mapper.Instance() when it is
 * null.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    public class ShipmentTraficoPDADespachoDAL : GenericDAL<ShipmentTraficoPDADespacho, int, SupplyTrack.Objects.ShipmentTraficoPDADespacho>
    {
        #region Constructors
        public ShipmentTraficoPDADespachoDAL()
        {
            insertString = "InsertShipmentTraficoPDADespacho";
            updateString = "UpdateShipmentTraficoPDADespacho";
        }
        #endregion

        public ShipmentTraficoPDADespacho SelectShipmentTraficoPDADespachoByIdTrafico(int idST)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<ShipmentTraficoPDADespacho>("SelectShipmentTraficoPDADespachoByIdTrafico", idST);
        }

        public bool ExisteShipmentTraficoPDADespachoByIdTrafico(int idST)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the bool the statement selects, so a caller can check that the record exists
            // without loading it.
            return mapper.QueryForObject<bool>("ExisteShipmentTraficoPDADespachoByIdTrafico", idST);
        }
    }
}
