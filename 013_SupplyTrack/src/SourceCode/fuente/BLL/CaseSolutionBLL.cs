/*
 * Business layer for case solutions that hands each request to a new CaseSolutionDAL wired to the
 * inherited mapper, so all calls share the base class's session. Inserts build a unique short code
 * by retrying random candidates against SelectCaseSolutionByCode. They then save the row and add
 * one language row each for en-US and es-MX; a failure in that last step rolls back the mapper
 * transaction when a session is open. Lookup and insert failures are rethrown as plain Exception
 * with a prefixed message.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{    
    public class CaseSolutionBLL : GenericBLL<CaseSolution, CaseSolutionDAL, int, CaseSolution>
    {
        public CaseSolutionBLL(LoginInfo li) : base(li) { }


        public IList<CaseSolution> SelectCaseSolution(CaseSolution Finder)
        {

            CaseSolutionDAL objDAL = new CaseSolutionDAL();

            // Assigning mapper is what ties the DAL to the base class's session; the same
            // assignment appears in every method here that builds a DAL.
            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectCaseSolution(Finder);
            }
            catch (Exception e)
            {

                throw new Exception("Error-Tier:DAL; class:CaseSolution; Method:Select; Error:" + e.Message);
            }

        }

        public IList<ObjectWS> SelectCaseSolutionWS(CaseSolution Finder)
        {

            CaseSolutionDAL objDAL = new CaseSolutionDAL();

            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectCaseSolutionWS(Finder);
            }
            catch (Exception e)
            {

                throw new Exception("Error-Tier:DAL; class:CaseSolution; Method:Select; Error:" + e.Message);
            }

        }


        public int InsertCaseSolution(CaseSolution Param)
        {
            CaseSolutionDAL objDAL = new CaseSolutionDAL();
            CaseSolution objResult;
            Random rnd = new Random();
            objDAL.Map = mapper;
            String varCode;
            int IDCreated;
            int Randomm;
            bool IsAvalible = false;

            try
            {
                do
                {
                    // Each candidate is the first character of DisplayName plus a number from 0 to
                    // 98; for example, DisplayName "Reset" with 42 gives "R42". An empty
                    // DisplayName throws at Substring.
                    Randomm = rnd.Next(0, 99);
                    varCode = Param.DisplayName;
                    varCode = varCode.Substring(0, 1) + Randomm.ToString();
                    Param.Code = varCode;
                    // Param itself carries the candidate code into the lookup, and a null result
                    // means the code is free.
                    objResult = this.SelectCaseSolutionByCode(Param);
                    if (objResult == null)
                        IsAvalible = true;
                } while (IsAvalible == false);

                Param.Active = true;
                IDCreated = objDAL.InsertCaseSolution(Param);
                // The new id is written back so that the language rows below reference the row
                // just inserted.
                Param.IDCaseSolution = IDCreated;
                InsertCaseSolutionLng(Param);
                return IDCreated;
            }
            catch (Exception e)
            {
                throw new Exception("Error-Tier:DAL; class:CaseSolution; Method:Insert; Error:" + e.Message);
            }

        }

        public CaseSolution SelectCaseSolutionByDisplayName(CaseSolution Param)
        {

            CaseSolutionDAL objDAL = new CaseSolutionDAL();

            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectCaseSolutionByDisplayName(Param);
            }
            catch (Exception e)
            {

                throw new Exception("Error-Tier:DAL; class:CaseSolution; Method:Select; Error:" + e.Message);
            }

        }

        public CaseSolution SelectCaseSolutionByCode(CaseSolution Finder)
        {

            CaseSolutionDAL objDAL = new CaseSolutionDAL();

            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectCaseSolutionByCode(Finder);
            }
            catch (Exception e)
            {

                throw new Exception("Error-Tier:DAL; class:CaseSolution; Method:Select; Error:" + e.Message);
            }

        }

        /// <summary>
        /// Returns the matching IDCaseSolution, or 0 when no case solution has that display name.
        /// </summary>
        public int CheckExistDisplayName(string DisplayName)
        {

            CaseSolution Param = new CaseSolution();
            Param.DisplayName = DisplayName;
            Param = SelectCaseSolutionByDisplayName(Param);
            if (Param != null)
                return Param.IDCaseSolution;
            else
                return 0;


        }

        private void InsertCaseSolutionLng(CaseSolution Param)
        {
            CaseSolutionDAL objDAL = new CaseSolutionDAL();
            objDAL.Map = mapper;
            try
            {
                // Param.Culture is overwritten twice, so after success the caller's object is left
                // with es-MX.
                Param.Culture = "en-US";
                objDAL.InsertCaseSolutionLng(Param);
                Param.Culture = "es-MX";
                objDAL.InsertCaseSolutionLng(Param);

            }
            catch (Exception e)
            {

                // Rollback happens only when the mapper reports a started session; the exception
                // then continues to InsertCaseSolution, which wraps it.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }

        }

    }

}
