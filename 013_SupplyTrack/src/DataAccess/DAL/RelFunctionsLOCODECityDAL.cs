/*
 * Configures the generic data access for the relation between LOCODE functions and cities by
 * naming its select, insert and physical-delete statements.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelFunctionsLOCODECityDAL : GenericDAL<
        RelFunctionsLOCODECity,
            int,
                RelFinder>
    {
        public RelFunctionsLOCODECityDAL()
        {
            base.selectString = "SelectRelFunctionsLOCODECity";
            base.selectObjectString = "SelectObjectRelFunctionsLOCODECity";
            base.insertString = "InsertObjectRelFunctionsLOCODECity";
            base.physicalDeleteString = "PhysicalDeleteRelFunctionsLOCODECity";
        }        
    }    
}
