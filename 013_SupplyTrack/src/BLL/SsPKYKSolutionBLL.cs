/*
 * Wraps SsPKYKSolutionDAL calls that select, insert, update, cost-update and delete solutions.
 * Each method builds a new DAL and assigns the inherited mapper to its Map, so the DAL works
 * through the same mapper on which the updates and deletes open their transactions. Select and
 * insert run without a transaction. Any exception is rethrown as a plain Exception whose message
 * holds a tier, class and method tag followed by the original message.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class SsPKYKSolutionBLL : GenericBLL<SsPKYKSolution, SsPKYKSolutionDAL, int, SsPKYKSolutionFinder>
    {
        #region Constructor
        public SsPKYKSolutionBLL(LoginInfo info)
            : base(info)
        {

        }
        #endregion

        #region Methods
        public IList<SsPKYKSolution> SelectSolution(SsPKYKSolutionFinder Finder)
        {
            SsPKYKSolutionDAL FDAL = new SsPKYKSolutionDAL();
            // Setting Map before the DAL call makes the DAL use this class's mapper rather than
            // obtaining one of its own.
            FDAL.Map = mapper;
            try
            {
                return FDAL.SelectSsPKYKSolution(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; class:SsPKYKSolution; Method:Select; Error:" + ex.Message);
            }
        }


        /// <summary>
        /// Returns whatever int the DAL insert yields, and opens no transaction around it.
        /// </summary>
        public int InsertSsPKYKSolution(SsPKYKSolution Param)
        {
            SsPKYKSolutionDAL FDAL = new SsPKYKSolutionDAL();
            FDAL.Map = mapper;
            try
            {
                return FDAL.InsertSsPKYKSolution(Param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; class:SsPKYKSolution; Method:Insert; Error:" + ex.Message);
            }
        }

        public void UpdateSsPKYSolution(SsPKYKSolution Param)
        {
            SsPKYKSolutionDAL FDAL = new SsPKYKSolutionDAL();
            FDAL.Map = mapper;
            try
            {
                // The transaction must begin before the DAL call so that the update runs inside
                // it. CommitTransaction is reached only when the update does not throw.
                mapper.BeginTransaction();

                FDAL.UpdateSsPKYKSolution(Param);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; class:SsPKYKSolution; Method:Update; Error:" + ex.Message);
            }
        }
        public void UpdateSsPKYKSolutionCost(SsPKYKSolution Param)
        {
            SsPKYKSolutionDAL FDAL = new SsPKYKSolutionDAL();
            FDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                FDAL.UpdateSsPKYKSolutionCost(Param);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Uses the same Method:Update tag as UpdateSsPKYSolution, so the message alone
                // does not tell which of the two updates failed.
                throw new Exception("Error-Tier:DAL; class:SsPKYKSolution; Method:Update; Error:" + ex.Message);
            }
        }


        public void DeleteSsPKYKSolution(SsPKYKSolutionFinder Param)
        {
            SsPKYKSolutionDAL FDAL = new SsPKYKSolutionDAL();
            FDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                FDAL.DeleteSsPKYKSolution(Param);

                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; class:SsPKYKSolution; Method:Delete; Error:" + ex.Message);
            }
        }
        #endregion
    }
}
