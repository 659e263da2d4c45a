/*
 * Adds two cost-center list queries to a generic data-access base, each run through an iBATIS.NET
 * mapped statement with a CostCenterFinder as its parameter.
 */
using System.Collections;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CostCenterDAL
    /// </summary>
    public class CostCenterDAL : GenericDAL<CostCenter, int, CostCenterFinder>
    {
        #region Constructors

        /// <summary>
        /// Fills the inherited names of the select, insert and update mapped statements.
        /// </summary>
        public CostCenterDAL()
        {
            selectString = "SelectCostCenters";
            insertString = "InsertCostCenter";
            updateString = "UpdateCostCenter";
        }

        #endregion


        #region Methods        
        /// <returns>Collection of CostCenter</returns>
        public virtual System.Collections.Generic.IList<CostCenter> SelectCostCenterByNumber(CostCenterFinder param)
        {
            // The mapper is taken from Mapper.Instance() on first use and then reused by later
            // calls on this object.
            if (mapper == null)
                mapper = Mapper.Instance();

            // The finder is passed whole as the parameter object, and the statement id has to
            // match one defined in the SQL map configuration.
            return mapper.QueryForList<CostCenter>("SelectCostCenterByNumber", param);
        }
        /// <returns>Collection of CostCenter</returns>
        public virtual System.Collections.Generic.IList<CostCenter> SelectCostCenterRelated(CostCenterFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<CostCenter>("SelectCostCenterRelated", param);
        }
        #endregion
    }

}
