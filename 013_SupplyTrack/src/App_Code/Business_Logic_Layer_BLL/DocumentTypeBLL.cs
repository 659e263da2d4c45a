/*
 * Forwards document-type lookups to DocumentTypeDAL and creates a new DAL per call. Only the list
 * query adds anything, filling in the culture from the login info. The other lookups pass the
 * caller's object or code through unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class DocumentTypeBLL : GenericBLL<MLDDocumentType, DocumentTypeDAL, int, MLDDocumentType>
    {
        public DocumentTypeBLL(LoginInfo li)
            : base(li)
        {
        }

        //This method is intended to return a list of all Document Types in a certain culture
        public IList<MLDDocumentType> SelectDocumentTypeDDL()
        {
            // Culture, taken from the logged-in user, is the only field set on the finder, so the
            // list follows the user's culture.
            DocumentTypeDAL dal = new DocumentTypeDAL();
            MLDDocumentType dt = new MLDDocumentType();
            dt.Culture = li.Culture;
            return dal.SelectDocumentTypeDDL(dt);
        }

        public MLDDocumentType SelectDocumentType(MLDDocumentType param)
        {
            DocumentTypeDAL dal = new DocumentTypeDAL();
            return dal.SelectDocumentType(param);
        }

        public MLDDocumentType SelectDocumentTypeByID(MLDDocumentType param)
        {
            DocumentTypeDAL dal = new DocumentTypeDAL();
            return dal.SelectDocumentTypeByID(param);
        }

        public MLDDocumentType SelectDocumentTypeByCodeAndCulture(MLDDocumentType param)
        {
            DocumentTypeDAL dal = new DocumentTypeDAL();
            return dal.SelectDocumentTypeByCodeAndCulture(param);
        }

        /// <summary>
        /// Maps a code string to the document type id the DAL returns for it.
        /// </summary>
        public int SelectDocumentTypeIdByCODE(string value)
        {
            DocumentTypeDAL dal = new DocumentTypeDAL();
            return dal.SelectDocumentTypeIdByCODE(value);
        }

    }
}
