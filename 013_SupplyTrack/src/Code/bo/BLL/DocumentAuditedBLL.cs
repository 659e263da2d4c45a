/*
 * Passes audited-document reads, inserts and deletes straight to a new DocumentAuditedDAL created
 * in each method. The try/catch blocks rethrow whatever the DAL raises, so callers see the DAL's
 * own exception type. InsertDocumentAudited has no catch at all.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class DocumentAuditedBLL : GenericBLL<DocumentAudited, DocumentAuditedDAL, int, DocumentAudited>
    {
        public DocumentAuditedBLL(LoginInfo li)
            : base(li)
        {
        }
        #region Metodos Generados

        public DocumentAudited SelectDocumentAuditedById(int param)
        {
            DocumentAuditedDAL dal = new DocumentAuditedDAL();
            // The empty object is replaced by the DAL result, so a null from the DAL reaches the
            // caller as null, not as this instance.
            DocumentAudited personalDocument = new DocumentAudited();
            try
            {
                personalDocument = dal.SelectDocumentAuditedById(param);                
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return personalDocument;
        }

        public IList<DocumentAudited> SelectDocumentByAuditXDoxumentType(int param)
        {
            DocumentAuditedDAL dal = new DocumentAuditedDAL();
            // Same as above: the empty list is only a placeholder until the DAL result overwrites
            // it.
            IList<DocumentAudited> historic = new List<DocumentAudited>();
            try
            {
                historic = dal.SelectDocumentByAuditXDoxumentType(param);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return historic;
        }
        /// <summary>
        /// Deletes by an IdAuditXDocumentType value and returns nothing, so success shows only as
        /// the absence of an exception.
        /// </summary>
        public void DeleteByIdAuditXDocumentType(int param)
        {
            DocumentAuditedDAL dal = new DocumentAuditedDAL();
            try
            {
                dal.DeleteByIdAuditXDocumentType(param);
                
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }
        public int InsertDocumentAudited(DocumentAudited obj)
        {
            DocumentAuditedDAL dal = new DocumentAuditedDAL();
           // Returns whatever int the DAL reports for the insert.
           return dal.InsertDocumentAudited(obj);
        }
        public DocumentAudited SelectDocumentByIdAttachmentType(DocumentAudited param)
        {
            DocumentAuditedDAL dal = new DocumentAuditedDAL();
            DocumentAudited personalDocument = new DocumentAudited();
            try
            {
                personalDocument = dal.SelectDocumentByIdAttachmentType(param);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return personalDocument;
        }
        #endregion
    }
}
