/*
 * Business-layer access to yearly landed-cost report data. Each of the three query methods creates
 * its own LandedCostYearDAL and hands it the mapper inherited from GenericBLL before querying. It
 * then returns the DAL's list unchanged and rethrows any query failure as a plain Exception naming
 * the method.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;


namespace SupplyTrack.BLL
{
    public class LandedCostYearBLL : GenericBLL<SupplyTrack.Objects.LandedCostYear, LandedCostYearDAL, int, SupplyTrack.Objects.LandedCostYearFinder>
    {

        public LandedCostYearBLL(LoginInfo li)
            : base(li)
        {
        }


        public IList<LandedCostTotalYear> GetLandedCostVarianceByYear(LandedCostYearFinder param)
        {

            LandedCostYearDAL landedcostyearDAL = new LandedCostYearDAL();
            // The DAL must receive the mapper before the select call, because it maps query rows
            // with the same mapper this BLL holds.
            landedcostyearDAL.Map = this.mapper;

            // Only the select sits in the try; a failure while constructing the DAL reaches the
            // caller unwrapped.
            try
            {

                // The empty list created here is replaced by the DAL's result, so the DAL's own
                // return, including any null, is what callers get.
                IList<LandedCostTotalYear> _LandedCostVariancereturnlist = new List<LandedCostTotalYear>();
                _LandedCostVariancereturnlist = landedcostyearDAL.SelectLandedCostVarianceByYear(param);
                return _LandedCostVariancereturnlist;
            }
            catch (Exception ex)
            {
                // The rethrown message is this prefix, a line break and the original message; the
                // original exception is not attached as InnerException.
                throw new Exception("Error - Tier:DAL; Location:LandedCostYearBLL.cs; Class:LandedCostYearDAL; Method:GetLandedCostVarianceByYear;\n" + ex.Message);
            }

        }
        /// <summary>
        /// Returns yearly landed-cost totals for the finder's criteria.
        /// </summary>
        public IList<LandedCostYear> GetTotalLandedCostYear(LandedCostYearFinder param)
        {
            LandedCostYearDAL landedcostyearDAL = new LandedCostYearDAL();
            landedcostyearDAL.Map = this.mapper;

            try
            {

                IList<LandedCostYear> _LandedCostVariancereturnlist = new List<LandedCostYear>();
                _LandedCostVariancereturnlist = landedcostyearDAL.SelectTotalLandedCostYear(param);
                return _LandedCostVariancereturnlist;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:LandedCostYearBLL.cs; Class:LandedCostYearDAL; Method:GetTotalLandedCostYear;\n" + ex.Message);
            }

        }

        /// <summary>
        /// Returns landed-cost unit rows per annex for the finder's criteria.
        /// </summary>
        public IList<LandedCostYear> GetLandedCostUnitXAnnex(LandedCostYearFinder param)
        {
            LandedCostYearDAL landedcostyearDAL = new LandedCostYearDAL();
            landedcostyearDAL.Map = this.mapper;

            try
            {

                IList<LandedCostYear> _LandedCostVariancereturnlist = new List<LandedCostYear>();
                _LandedCostVariancereturnlist = landedcostyearDAL.SelectLandedCostUnitXAnnex(param);
                return _LandedCostVariancereturnlist;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:LandedCostYearBLL.cs; Class:LandedCostYearDAL; Method:SelectLandedCostUnitXAnnex;\n" + ex.Message);
            }

            
        }

    }
}
