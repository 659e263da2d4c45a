using System.Web;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// DAL of Table ReportsIndex
    /// </summary>
    public class ReportsIndexDAL : GenericDAL<SupplyTrack.Objects.ReportsIndex, int, SupplyTrack.Objects.ReportsIndex>
    {

        /// <summary>
        /// Selects the reports index.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public Objects.ReportsIndex SelectReportsIndex(Objects.ReportsIndex obj)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Objects.ReportsIndex>("SelectReportsIndex", obj);

        }
    }
}
