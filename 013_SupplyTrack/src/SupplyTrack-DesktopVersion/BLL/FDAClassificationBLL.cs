/*
 * Forwards FDA classification inserts, searches, updates and deletes to FDAClassificationDAL,
 * creating a new DAL for each call and returning the DAL's result as is. There is no try/catch, so
 * data-layer exceptions reach the caller directly, and the base class's login and mapper are not
 * passed to the DAL.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using System.Transactions;

namespace SupplyTrack.BLL
{ 		
	public class FDAClassificationBLL : GenericBLL<FDAClassification,FDAClassificationDAL,int,FDAClassification>
	{        		
		
		#region Constructor

		public FDAClassificationBLL(LoginInfo li): base(li) {
		}	

		#endregion


        #region Insert

        public void InsertFDAClassification(FDAClassification objFDAClassification) {
            // The local variable shares the type's name, so the call below is an instance call on
            // this fresh DAL, not a static call.
            FDAClassificationDAL FDAClassificationDAL = new FDAClassificationDAL();
            FDAClassificationDAL.InsertFDAClassification(objFDAClassification);
        }

        #endregion

        #region Select

        /// <summary>
        /// Whatever list the DAL builds from the search object is returned without further
        /// filtering.
        /// </summary>
        public IList<FDAClassification> SelectFDAClassification(FDAClassification objFDAClassification) {
            FDAClassificationDAL FDAClassificationDAL = new FDAClassificationDAL();
            return FDAClassificationDAL.SelectFDAClassification(objFDAClassification); 
        }

        #endregion

        #region Update

        public void UpdateFDAClassification(FDAClassification objFDAClassification) {
            FDAClassificationDAL FDAClassificationDAL = new FDAClassificationDAL();
            FDAClassificationDAL.UpdateFDAClassification(objFDAClassification);
        }
        #endregion

        #region Delete

        public void DeleteFDAClassification(FDAClassification objFDAClassification) {
            FDAClassificationDAL FDAClassificationDAL = new FDAClassificationDAL();
            FDAClassificationDAL.DeleteFDAClassification(objFDAClassification); 
        }

        #endregion		
	}	
}
