// Written for the build: data access of RelFacturaDetalleTax (its statements in the RelFacturaDetalleTax SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelFacturaDetalleTaxDAL : GenericDAL<RelFacturaDetalleTax, int, RelFinder>
    {
        public RelFacturaDetalleTaxDAL()
        {
            selectString = "SelectRelFacturaDetalleTax";
            selectObjectString = "SelectObjectRelFacturaDetalleTax";
            insertString = "InsertObjectRelFacturaDetalleTax";
            updateString = "UpdateObjectRelFacturaDetalleTax";
            physicalDeleteString = "PhysicalDeleteRelFacturaDetalleTax";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelFacturaDetalleTax";
        }
    }
}
