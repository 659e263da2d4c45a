/*
 * Data access for RoadVehicleType. The constructor stores Lng-suffixed insert and update statement
 * names in the inherited fields. The two public methods instead run the unsuffixed
 * InsertRoadVehicleType and UpdateRoadVehicleType statements, so the inherited route and these
 * methods reach different mapped statements.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RoadVehicleTypeDAL : GenericDAL<RoadVehicleType, int, RoadVehicleType>
    {
        public RoadVehicleTypeDAL()
        {
            selectString = "SelectRoadVehicleType";
            selectObjectString = "SelectObjectRoadVehicleType";
            insertString = "InsertRoadVehicleTypeLng";
            updateString = "UpdateRoadVehicleTypeLng";
        }

        /// <summary>
        /// Inserts a RoadVehicleType
        /// </summary>
        public void InsertRoadVehicleTypeLng(RoadVehicleType RoadVehicleType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement run here has no Lng suffix, unlike the method's own name.
            mapper.Insert("InsertRoadVehicleType", RoadVehicleType);
        }

        /// <summary>
        /// Modifies RoadVehicleType
        /// </summary>
        public void UpdateRoadVehicleType(RoadVehicleType RoadVehicleType)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateRoadVehicleType", RoadVehicleType);
        }
    }
}
