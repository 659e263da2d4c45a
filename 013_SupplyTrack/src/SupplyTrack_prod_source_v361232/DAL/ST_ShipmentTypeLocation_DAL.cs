/*
 * Data access for ShipmentTypeLocation rows. The constructor sets the inherited insert and
 * physical-delete statement ids. Two methods return lists from named mapped statements, one keyed
 * by a location id and one by a filter object.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class ShipmentTypeLocationDAL : GenericDAL<ShipmentTypeLocation, int, ShipmentTypeLocation>
    {
        public ShipmentTypeLocationDAL():base()
        {
            insertString = "InsertShipmentTypeLocation";
            // This is set after base() has run, so inherited inserts and physical deletes use
            // these two statements.
            physicalDeleteString = "DeleteShipmentTypeByIdLocation";
        }

        public IList<ShipmentTypeLocation> SelectShipmentTypeByIdLocation(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ShipmentTypeLocation>("SelectShipmentTypeByIdLocation", param);

        }

        public IList<ShipmentTypeLocation> SelectCatalogShipmentType(ShipmentTypeLocation param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ShipmentTypeLocation>("SelectCatalogShipmentType", param);

        }
    }
}
