/*
 * Stores the POPD data of a shipment trafico record. The constructor sets the base insert and
 * update statement names. The queries look up a record either by the parent shipment trafico id or
 * by its own POPD id, and separate PEPO statements insert or update POPD rows.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;

    public class ShipmentTraficoPOPDDAL : GenericDAL<ShipmentTraficoPOPD, int, ShipmentTraficoPOPD>
    {
        public ShipmentTraficoPOPDDAL()
        {
            insertString = "InsertShipmentTraficoPOPD";
            updateString = "UpdateShipmentTraficoPOPD";
        }

        /// <summary>
        /// Lets callers test for an existing POPD row for a shipment before choosing between the
        /// insert and update paths.
        /// </summary>
        public bool ExistsShipmentTraficoPOPDByIdShipmentTrafico(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("ExistsShipmentTraficoPOPDByIdShipmentTrafico", idShipmentTrafico);
        }

        public ShipmentTraficoPOPD SelectShipmentTraficoPOPDByIdShipmentTrafico(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ShipmentTraficoPOPD>("SelectShipmentTraficoPOPDByIdShipmentTrafico", idShipmentTrafico);
        }

        /// <summary>
        /// The statement id, SelectTransbordoPOPD, differs from the method name. It is keyed by the
        /// shipment trafico id and returns a single bool.
        /// </summary>
        public bool SelectTransbordo(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("SelectTransbordoPOPD", idShipmentTrafico);
        }

        /// <summary>
        /// Keyed by the POPD row's own id, unlike the lookups above that use the parent shipment
        /// trafico id.
        /// </summary>
        public ShipmentTraficoPOPD SelectShipmentTraficoPOPDByIdShipmentTraficoPOPD(int IdShipmentTraficoPOPD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ShipmentTraficoPOPD>("SelectShipmentTraficoPOPDByIdShipmentTraficoPOPD", IdShipmentTraficoPOPD);
        }

        /// <summary>
        /// Uses its own PEPO insert statement, not the insertString set in the constructor.
        /// </summary>
        public void InsertPOPDFromPEPO(ShipmentTraficoPOPD objShipmentTraficoPOPD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Insert("InsertPOPDFromPEPO", objShipmentTraficoPOPD);
        }

        public void UpdatePOPDFromPEPO(ShipmentTraficoPOPD objShipmentTraficoPOPD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdatePOPDFromPEPO", objShipmentTraficoPOPD);
        }
    }
}
