/*
 * Queries attachment type definitions through AttachmentTypeDAL: by id, by key, by document code,
 * and by flags such as CFDI, CFDI PDF, payment file and SAAI M3. It also supplies the file-name
 * prefixes used by other business classes. Each method creates its own DAL. Only the
 * mandatory-attachment, by-key and document-code queries hand it this class's mapper, so only
 * those run inside the shared session. Several finders carry the login culture. Error handling
 * varies by method: Select rolls back and wraps, the flag queries and the id lookup turn any
 * exception into null, and the rest rethrow.
 */
#region using section

using System;
using System.Web;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using System.Data;
using System.Collections;
using Brimelor.Shared.Enums;
using System.Linq;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic layer of AttachmentType
    /// </summary>
    public class AttachmentTypeBLL : GenericBLL<AttachmentType, AttachmentTypeDAL, int, AttachmentTypeFinder>
    {
        #region constructor
        /// <summary>
        /// Business logic layer constructor
        /// </summary>
        /// <param name="li">Logic Info</param>
        public AttachmentTypeBLL(LoginInfo li)
            : base(li)
        { }
        #endregion

        #region generic methods
        /// <summary>
        /// Selects an AttachmentType 
        /// </summary>
        /// <param name="id">instance of the id</param>
        /// <returns>AttachmentType</returns>
        public override AttachmentType Select(int id)
        {
            try
            {
                AttachmentTypeDAL dal = new AttachmentTypeDAL();
                // Select goes through the list query with id and culture, returning the first
                // match or null when the list is null or empty.
                IList<AttachmentType> lst = dal.Select(new AttachmentTypeFinder { IdAttachmentType = id, Culture = this.li.Culture });
                if (lst != null && lst.Count > 0) return lst[0];              
            }
            catch (SupplyTrackException)
            {
                // Rolls back any open mapper transaction before rethrowing, so a failed read does
                // not leave the session's transaction pending.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, login and request URL. This
                // needs HttpContext.Current and its Request.
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return null;            
        }
        #endregion      
  
        /// <summary>
        /// Get Document Attachments
        /// </summary>
        /// <param name="documentType"></param>
        /// <returns>List with attachments types</returns>
        public IList<AttachmentType> GetDocumentAttachments(DocumentGeneralType documentType)
        {
            IList<AttachmentType> resul = new List<AttachmentType>();
            
            return resul;
        }

        /// <summary>
        /// Get Document Attachments
        /// </summary>
        /// <param name="documentType"></param>
        /// <returns>List with attachments types</returns>
        public IList<AttachmentType> GetDocumentAttachments(string documentType)
        {
            IList<AttachmentType> resul = new List<AttachmentType>();
            
            return resul;
        }

        /// <summary>
        /// Get Mandatory Document Attachments
        /// </summary>
        /// <param name="documentType"></param>
        /// <returns>List with attachments types</returns>
        public IList<AttachmentType> GetMandatoryDocumentAttachments(AttachmentTypeFinder documentType)
        {
            AttachmentTypeDAL attachDAL = new AttachmentTypeDAL();
            // Sharing the mapper makes this query run in the same session as the caller's other
            // work through this class.
            attachDAL.Map = this.mapper;
            try
            {
                return attachDAL.SelectAttachmentsByDocument(documentType);
            }
            catch (Exception e)
            {
                throw e;
            }
            
        }

        /// <summary>
        /// Get Mandatory Document Attachments
        /// </summary>
        /// <param name="documentType"></param>
        /// <returns>List with attachments types</returns>
        public IList<AttachmentType> GetMandatoryDocumentAttachments(string documentType)
        {
            // Builds a finder with the document code, login culture and Mandatory set to true,
            // then reuses the finder overload.
            AttachmentTypeFinder _finder = new AttachmentTypeFinder();
            _finder.DocCode = documentType;
            _finder.Culture = this.li.Culture;
            _finder.Mandatory = true;
            return GetMandatoryDocumentAttachments(_finder); ;
        }


        /// <summary>
        /// Select AttachmentType ID
        /// </summary>
        /// <returns></returns>
        public int? SelectAttachmentTypeVUCEM(int IdAttachmentType)
        {
            AttachmentTypeDAL attachmentDAL = new AttachmentTypeDAL();
            return attachmentDAL.SelectAttachmentTypeVUCEM(IdAttachmentType);
        }

        /// <summary>
        /// Selecciona los archivos adjuntos relacionados con CFDI (XML y PDF)
        /// </summary>
        /// <returns>Tipos de archivos relacionados con CFDI</returns>
        public IList<AttachmentType> SelectCFDIAttachments()
        {
            IList<AttachmentType> lstCFDI = null;
            AttachmentTypeDAL attachmentDAL = new AttachmentTypeDAL();
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            // The IsCFDI flag on the finder selects which attachment types the DAL returns; the
            // three methods below follow the same pattern with other flags.
            finder.IsCFDI = true;
            finder.Culture = this.li.Culture;

            try
            {
                lstCFDI = attachmentDAL.FindAttachmentType(finder);
            }
            catch
            {
                // Any exception becomes a null return, so callers must check for null as well as
                // for an empty list.
                return null;
            }

            return lstCFDI;
        }

        /// <summary>
        /// Selecciona los tipos de archivo relacionados con Archivo de pago
        /// </summary>
        /// <returns>Tipos de archivos de pago</returns>
        public IList<AttachmentType> SelectPaymentFileAttachments()
        {
            IList<AttachmentType> lstPayment = null;
            AttachmentTypeDAL attachmentDAL = new AttachmentTypeDAL();
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            finder.IsPaymentFile = true;
            finder.Culture = this.li.Culture;

            try
            {
                lstPayment = attachmentDAL.FindAttachmentType(finder);
            }
            catch
            {
                // As with the CFDI query, a failure is reported only as null.
                return null;
            }

            return lstPayment;
        }

        /// <summary>
        /// Selecciona los tipos de archivo relacionados con SAAI M3
        /// </summary>
        /// <returns>AttachmentType SAAI M3</returns>
        public IList<AttachmentType> SelectSAAIM3Attachments()
        {
            IList<AttachmentType> lstSAAIM3 = null;
            AttachmentTypeDAL attachmentDAL = new AttachmentTypeDAL();
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            finder.IsSAAIM3 = true;
            finder.Culture = this.li.Culture;

            try
            {
                lstSAAIM3 = attachmentDAL.FindAttachmentType(finder);
            }
            catch
            {
                // Failure returns null, not an exception.
                return null;
            }

            return lstSAAIM3;
        }


        /// <summary>
        /// Selecciona los archivos adjuntos relacionados con CFDI PDF
        /// </summary>
        /// <returns>Tipos de archivos relacionados con CFDI PDF</returns>
        public IList<AttachmentType> SelectCFDIPDFAttachments()
        {
            IList<AttachmentType> lstCFDIPDF = null;
            AttachmentTypeDAL attachmentDAL = new AttachmentTypeDAL();
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            finder.IsCFDIPDF = true;
            finder.Culture = this.li.Culture;

            try
            {
                lstCFDIPDF = attachmentDAL.FindAttachmentType(finder);
            }
            catch
            {
                // Failure returns null, not an exception.
                return null;
            }

            return lstCFDIPDF;
        }

        /// <summary>
        /// Selects AttachmentType by id
        /// </summary>
        /// <returns></returns>
        public AttachmentType SelectAttachmentTypeById( int _Attachment)
        {
            AttachmentType AttachmentTypeObj = null;
            AttachmentTypeDAL attachmentDAL = new AttachmentTypeDAL();

            try
            {
                // Looks up by id alone, without the login culture that Select passes. Any
                // exception yields null.
                AttachmentTypeObj = attachmentDAL.FindAttachmentTypeByID(_Attachment);
            }
            catch
            {
                return null;
            }

            return AttachmentTypeObj;
        }

        public AttachmentType SelectAttachmentTypeByKey(AttachmentTypeFinder param)
        {
            AttachmentTypeDAL attDAL = new AttachmentTypeDAL();
            // Uses the shared mapper, so the key lookup joins the caller's session; the
            // AcuseDigitalizacion attachment flow calls this.
            attDAL.Map = this.mapper;
            try
            {
                return attDAL.SelectAttachmentTypeByKey(param);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public IList<AttachmentType> SelectAttachmentTypeGALDARIO(AttachmentTypeFinder param)
        {
            AttachmentTypeDAL attDAL = new AttachmentTypeDAL();
            
            return attDAL.SelectAttachmentTypeGALDARIO(param);
        }

        public string SelectAttachmentTypeLngDoc(AttachmentTypeFinder param)
        {
            AttachmentTypeDAL attDAL = new AttachmentTypeDAL();

            return attDAL.SelectAttachmentTypeLngDoc(param);
        }

        public string GetPrefixByKey(string param)
        {
            AttachmentTypeDAL attDAL = new AttachmentTypeDAL();
            if (string.IsNullOrEmpty(param))
            {
                // A null or empty key short-circuits to an empty prefix without a database call.
                return param = "";
            }
            else
            {
                // Non-empty keys are resolved by the DAL, and its result is returned unchanged.
                return attDAL.GetPrefixByKey(param);
            }
            
        }
        public string IsNUllorEmptyPrex(string param)
        {
            string Prefix = "";
            // Adds the separator only when a prefix exists, so "AD" becomes "AD_" and an empty or
            // null key yields "".
            Prefix = GetPrefixByKey(param);
            if (!string.IsNullOrEmpty(Prefix))
            {
                Prefix = Prefix + "_";
            }

            return Prefix;
        }
        public IList<AttachmentType> SelectAttachmentTypeForDocumentaryAudit(AttachmentTypeFinder param)
        {
            AttachmentTypeDAL attDAL = new AttachmentTypeDAL();

            return attDAL.SelectAttachmentTypeForDocumentaryAudit(param);
        }

        public IList<AttachmentType> GetMandatoryDocumentAttachmentsDocs(AttachmentTypeFinder documentType)
        {
            AttachmentTypeDAL atDAL = new AttachmentTypeDAL();
            // Shares the mapper like the single-document query, but resolves by documents code.
            atDAL.Map = this.mapper;
            try
            {
                return atDAL.SelectAttachmentsByDocumentsCode(documentType);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Selecciona Attachment Type para las notificaciones por defecto POE
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<AttachmentType> SelectAttachmentTypeForNotificationDefaultPOE(AttachmentTypeFinder param)
        {
            AttachmentTypeDAL attDAL = new AttachmentTypeDAL();

            // Straight pass-through of the finder to the DAL query for default POE notification
            // types.
            return attDAL.SelectAttachmentTypeForNotificationDefaultPOE(param);
        }

    }
}
