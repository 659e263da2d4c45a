// Written for the build: data access of MaterialHTSConfig (its statements in the MaterialHTSConfig SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MaterialHTSConfigDAL : GenericDAL<MaterialHTSConfig, int, MaterialHTSConfig>
    {
        public MaterialHTSConfigDAL()
        {
            selectString = "SelectMaterialHTSConfig";
            selectObjectString = "SelectObjectMaterialHTSConfig";
            insertString = "InsertObjectMaterialHTSConfig";
            updateString = "UpdateObjectMaterialHTSConfig";
            physicalDeleteString = "PhysicalDeleteMaterialHTSConfig";
        }
    }
}
