/*
 * Data access for IndustrySector that inherits everything from GenericDAL and only names its
 * select statement.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class IndustrySectorDAL : GenericDAL<IndustrySector, int, IndustrySectorFinder>
    {
        public IndustrySectorDAL() : base()
        {
            this.selectString = "SelectIndustrySector";
        }
    }
}
