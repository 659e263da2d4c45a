/*
 * Inserts GALDARIOStatusSATDetail rows and fetches one by a unique key through named iBATIS.NET
 * statements. Both methods fill the inherited mapper from Mapper.Instance() first when it is null.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    public class GALDARIOStatusSATDetailDAL : GenericDAL<SupplyTrack.Objects.GALDARIOStatusSATDetail, int, SupplyTrack.Objects.GALDARIOStatusSATDetail>
    {
        #region Constructors

        /// <summary>
        /// Constructor of the GALDARIOStatusSATDetailDAL class
        /// </summary>
        public GALDARIOStatusSATDetailDAL()
        {
        }

        #region Methods

        public int InsertGALDARIOStatusSATDetail(SupplyTrack.Objects.GALDARIOStatusSATDetail Param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The returned object is unboxed as an int, so the insert mapping has to yield an int
            // key or the cast throws.
            return (int)mapper.Insert("InsertGALDARIOStatusSATDetail", Param);
        }

        public SupplyTrack.Objects.GALDARIOStatusSATDetail SelectByUniqueKey(SupplyTrack.Objects.GALDARIOStatusSATDetail Param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The whole object is the parameter, and the properties the SQL reads form the unique
            // key.
            return mapper.QueryForObject<SupplyTrack.Objects.GALDARIOStatusSATDetail>("SelectByUniqueKey", Param);
        }
        #endregion

        #endregion
    }
}
