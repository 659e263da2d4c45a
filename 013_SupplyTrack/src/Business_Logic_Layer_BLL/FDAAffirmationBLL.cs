/*
 * Passes insert, select, update and delete calls for FDA affirmations straight to
 * FDAAffirmationDAL. It creates a new DAL per call and adds no checks of its own.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class FDAAffirmationBLL : GenericBLL<FDAAffirmation, FDAAffirmationDAL, int, FDAAffirmation>
    {
        public FDAAffirmationBLL(LoginInfo li)
            : base(li)
        {
        }

        public void InsertFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            FDAAffirmationDAL dal = new FDAAffirmationDAL();
            dal.InsertFDAAffirmation(objFDAAffirmation);
        }

        public IList<FDAAffirmation> SelectFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            FDAAffirmationDAL dal = new FDAAffirmationDAL();
            return dal.SelectFDAAffirmation(objFDAAffirmation);
        }

        public void UpdateFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            FDAAffirmationDAL dal = new FDAAffirmationDAL();
            dal.UpdateFDAAffirmation(objFDAAffirmation);
        }

        /// <summary>
        /// The DAL decides which fields of the given object identify the rows to delete.
        /// </summary>
        public void DeleteFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            FDAAffirmationDAL dal = new FDAAffirmationDAL();
            dal.DeleteFDAAffirmation(objFDAAffirmation);
        }

        /// <summary>
        /// Uses the DAL's separate classification-based delete instead of DeleteFDAAffirmation.
        /// </summary>
        public void DeleteFDAAffirmationByClassification(FDAAffirmation objFDAAffirmation)
        {
            FDAAffirmationDAL dal = new FDAAffirmationDAL();
            dal.DeleteFDAAffirmationByClassification(objFDAAffirmation);
        }
    }
}
