/*
 * Runs three yearly landed-cost queries, each taking a LandedCostYearFinder as its parameter
 * object. The constructor sets no statement names, so the inherited generic operations keep the
 * base class's defaults.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Provide the methods to manage the LandedCostYear entity persistence
    /// </summary>
    public class LandedCostYearDAL : GenericDAL<LandedCostYear, int, LandedCostYearFinder>
    {
        /// <summary>
        /// Create a instance of LandedCostYearDAL
        /// </summary>
        public LandedCostYearDAL()
            : base()
        {
        }

        /// <summary>
        /// Rows are read into LandedCostTotalYear rather than LandedCostYear, and the statement
        /// name leaves out the "By" that appears in the method name.
        /// </summary>
        public IList<LandedCostTotalYear> SelectLandedCostVarianceByYear(LandedCostYearFinder param)
        {
            // The mapper is fetched on first use by whichever method runs first.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LandedCostTotalYear>("SelectLandedCostVarianceYear", param);
        }

        public IList<LandedCostYear> SelectTotalLandedCostYear(LandedCostYearFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LandedCostYear>("SelectTotalLandedCostYear", param);
        }

        public IList<LandedCostYear> SelectLandedCostUnitXAnnex(LandedCostYearFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LandedCostYear>("SelectLandedCostUnitXAnnex", param);
        }
    }
}
