// Written for the build: data access of Seaport (its statements in the Seaport SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class SeaportDAL : GenericDAL<Seaport, int, SeaportFinder>
    {
        public SeaportDAL()
        {
            selectString = "SelectSeaport";
            selectObjectString = "SelectObjectSeaport";
            insertString = "InsertObjectSeaport";
            updateString = "UpdateObjectSeaport";
            physicalDeleteString = "PhysicalDeleteSeaport";
        }
    }
}
