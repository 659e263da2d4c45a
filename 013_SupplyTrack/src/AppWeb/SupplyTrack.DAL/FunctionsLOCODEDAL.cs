/*
 * Read-side data access for LOCODE functions: the constructor sets only the list and single-object
 * select names.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class FunctionsLOCODEDAL : GenericDAL<FunctionsLOCODE, int, FunctionsLocodeFinder>
    {
        public FunctionsLOCODEDAL()
        {
            selectString = "SelectFunctionsLOCODE";
            selectObjectString = "SelectObjectFunctionsLOCODE";
        }
    }
}
