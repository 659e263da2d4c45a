// Written for the build: data access of RelFacturaMovimiento (its statements in the RelFacturaMovimiento SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelFacturaMovimientoDAL : GenericDAL<RelFacturaMovimiento, int, RelFinder>
    {
        public RelFacturaMovimientoDAL()
        {
            selectString = "SelectRelFacturaMovimiento";
            selectObjectString = "SelectObjectRelFacturaMovimiento";
            insertString = "InsertObjectRelFacturaMovimiento";
            updateString = "UpdateObjectRelFacturaMovimiento";
            physicalDeleteString = "PhysicalDeleteRelFacturaMovimiento";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelFacturaMovimiento";
        }
    }
}
