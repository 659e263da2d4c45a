/*
 * Reads shipment transport types through named mapper statements: one record by id, all records
 * for a culture, and the image string of one type.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class ShipmentTransportTypeDAL : GenericDAL<ShipmentTransportType, int, ShipmentTransportType>
    {
        /// <summary>
        /// This constructor sets no statement names; reads go through the methods below.
        /// </summary>
        public ShipmentTransportTypeDAL()
            : base()
        {

        }

        #region Custom Methods

        /// <summary>
        /// The whole object is the query parameter, and the mapped statement decides which of its
        /// fields form the key.
        /// </summary>
        public ShipmentTransportType SelectShipmentTransportTypeById(ShipmentTransportType objShipmentTransportType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ShipmentTransportType>("SelectShipmentTransportTypeById", objShipmentTransportType);
        }

        /// <summary>
        /// The culture is passed as a bare string.
        /// </summary>
        public IList<ShipmentTransportType> SelectAllShipmentTransportTypeByCulture(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ShipmentTransportType>("SelectAllShipmentTransportTypeByCulture", param);
        }

        /// <summary>
        /// Returns a single string value, not a ShipmentTransportType.
        /// </summary>
        public string SelectImageByIdShipmentTransportType(int idShipmentTransportType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectImageByIdShipmentTransportType", idShipmentTransportType);
        }
        #endregion
    }
}
