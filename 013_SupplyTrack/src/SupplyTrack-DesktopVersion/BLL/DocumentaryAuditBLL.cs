/*
 * Passes documentary audit requests from the business layer to DocumentaryAuditDAL. Every public
 * method creates a new DAL instance, calls the DAL method of the same name with the given
 * DocumentaryAudit and returns that result unchanged. Nothing is validated or cached here. The DAL
 * is not given the base class's mapper or login; only the constructor passes the login, to
 * GenericBLL. Exceptions from the data layer are caught and rethrown to the caller.
 */
using System;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using System.Transactions;

namespace SupplyTrack.BLL
{
    public class DocumentaryAuditBLL : GenericBLL<DocumentaryAudit, DocumentaryAuditDAL, int, DocumentaryAudit>
    {		

		#region Constructor
        public DocumentaryAuditBLL(LoginInfo li): base(li){
		}
		#endregion

        #region Insert
        /// <summary>
        /// Returns whatever the DAL insert returns. The initial 0 is always overwritten before the
        /// return, because a failure rethrows instead of falling through.
        /// </summary>
        public int InsertDocumentaryAudit(DocumentaryAudit obj)
        {
            DocumentaryAuditDAL objDocumentaryAuditDAL = new DocumentaryAuditDAL();
            int result = 0;
            try
            {
                result = objDocumentaryAuditDAL.InsertDocumentaryAudit(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region Exits
        public bool ExistsDocumentaryAudit(DocumentaryAudit obj)
        {
            DocumentaryAuditDAL objDocumentaryAuditDAL = new DocumentaryAuditDAL();
            bool result = false;
            try
            {
                result = objDocumentaryAuditDAL.ExistsDocumentaryAudit(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region Select
        public DocumentaryAudit DocumentaryAuditByIdAttachmenType(DocumentaryAudit obj) 
        {
            DocumentaryAuditDAL objDocumentaryAuditDAL = new DocumentaryAuditDAL();
            try
            {
                return objDocumentaryAuditDAL.DocumentaryAuditByIdAttachmenType(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        /// <summary>
        /// Runs the DAL delete for the given audit and returns nothing, so a caller learns of a
        /// failure only through the rethrown exception.
        /// </summary>
        public void DeleteIdDocumentaryAuditInSettings(DocumentaryAudit obj)
        {
            DocumentaryAuditDAL objDocumentaryAuditDAL = new DocumentaryAuditDAL();
            try
            {
                objDocumentaryAuditDAL.DeleteIdDocumentaryAuditInSettings(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public DocumentaryAudit SelectDocumentaryAudit(DocumentaryAudit obj)
        {
            DocumentaryAuditDAL objDocumentaryAuditDAL = new DocumentaryAuditDAL();
            try
            {
                return objDocumentaryAuditDAL.SelectDocumentaryAudit(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

    }
}
