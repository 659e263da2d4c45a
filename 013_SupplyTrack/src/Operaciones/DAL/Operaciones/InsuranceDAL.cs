using System.Collections.Generic;
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// this class do the actions related to Insurance
    /// </summary>
    public class InsuranceDAL : GenericDAL<Insurance, int, InsuranceFinder>
    {
        #region Constructors

        public InsuranceDAL()
            : base()
        {
            selectString = "SelectInsurance";
            selectObjectString = "SelectObjectInsurance";
            insertString = "InsertObjectInsurance";
            updateString = "UpdateObjectInsurance";
            physicalDeleteString = "PhysicalDeleteObjectInsurance";
        }
        #endregion

        #region Functions

        /// <summary>
        /// This method gets the information in Insurance
        /// </summary>
        /// <param name="param">Finder</param>
        /// <returns>
        /// List of Insurance type
        /// </returns>
        public override IList<Insurance> Select(InsuranceFinder param)
        {
            selectString = "SelectInsurance";
            if (param.FindSameCoverage)
                selectString = "SelectSameCoverageInsurance";
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Insurance>(selectString, param);
        }

        #endregion

    }
}
