/*
 * Business layer for ListDocument records, built on GenericBLL. Nearly every method creates a new
 * ListDocumentDAL and forwards its argument, so calls share no state apart from the login info
 * held by the base. Search, insert, existence check and delete catch exceptions, log them through
 * ErrorLogBLL and return a fallback: an empty list, -1 or nothing. The remaining methods let
 * exceptions propagate. GetListDocNumber works differently: it asks ListDocNumberPatternBLL for
 * the pattern matching a patente, CAAT and aduana key, then for that pattern's next number.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using SupplyTrack.Tools;
using Brimelor.Shared;
using Brimelor.Session;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// ListDocument serves as both entity and finder type, with ListDocumentDAL as the data access
    /// class and int as the key. The login passed to the base is what this.li later supplies to
    /// error logging.
    /// </summary>
    public class ListDocumentBLL : GenericBLL<ListDocument, ListDocumentDAL, int, ListDocument>
	{
		#region  CONSTRUCTOR
        public ListDocumentBLL(LoginInfo info)
            : base(info)
		{}

        #endregion

        #region METHODS
        #region Methods from Original Code

        public IList<ListDocument> SearchListDocument(ListDocument obj)
        {
            // The list starts empty, so a search that throws returns an empty list rather than
            // null.
            IList<ListDocument> lu = new List<ListDocument>();
            try
            {
                ListDocumentDAL objListDocument = new ListDocumentDAL();
                lu = objListDocument.SearchListDocument(obj);
            }
            catch (Exception ex)
            {
                // The exception is logged with the current login and swallowed, so the caller sees
                // the same result as a search that matched nothing.
                ErrorLogBLL.InsertErrorLog(ex, this.li);
            }
            return lu;
        }

        public int InsertListDocument(ListDocument obj)
        {
            try
            {
                ListDocumentDAL objDAL = new ListDocumentDAL();
                return objDAL.InsertListDocument(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                // -1 is the failure value here, so callers must check for it because no exception
                // reaches them.
                return -1;
            }
        }

        /// <summary>
        /// Returns the next list document number from the pattern stored for the given patente,
        /// CAAT and aduana, or an empty string when no pattern has that key. Exceptions from either
        /// pattern call are not caught here.
        /// </summary>
        public string GetListDocNumber(int idPatente, string CAAT, int idAduana)
        {
            string listDocNumber = "";
            ListDocNumberPatternBLL lndpBLL = new ListDocNumberPatternBLL(this.li);
            ListDocNumberPattern lndp = new ListDocNumberPattern();
            lndp.IdPatente = idPatente;
            lndp.CAAT = CAAT;
            lndp.IdAduana = idAduana;
            // The lookup object is replaced by the stored pattern, or by null when no pattern has
            // that key.
            lndp = lndpBLL.SelectListDocNumberPatternByUniqueKey(lndp);
            if (lndp != null)
            {
                // The stored pattern, not the lookup object, is what NextListDocNumber receives to
                // produce the number.
                listDocNumber = lndpBLL.NextListDocNumber(lndp);
            }
            return listDocNumber;
        }

        /// <summary>
        /// This forward and the others without try/catch pass data errors straight to the caller.
        /// </summary>
        public IList<ListDocument> SelectListDocumentByFolio(ListDocument param)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.SelectListDocumentByFolio(param);
        }

        public IList<ListDocument> SelectListDocument(string param)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.SelectListDocument(param);
        }

        public int ExistListDocument(ListDocument param)
        {
            try
            {
                ListDocumentDAL objListDocument = new ListDocumentDAL();
                return objListDocument.ExistListDocument(param);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                // On failure the method returns -1; any other value is whatever the DAL reports
                // for the existence check.
                return -1;
            }
        }

        public IList<ListDocument> SearchListDocumentById(int param)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.SearchListDocumentById(param);
        }

        public IList<ListDocument> ListDocumentByPedimento(int param)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.ListDocumentByPedimento(param);
        }

        /// <summary>
        /// Delete failures are logged and swallowed, so the caller gets no signal that the row may
        /// still exist.
        /// </summary>
        public void DeleteByIdListDoc(int param)
        {
            try
            {
                ListDocumentDAL objListDocument = new ListDocumentDAL();
                objListDocument.DeleteByIdListDoc(param);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
            }
        }

        public IList<ListDocument> SearchListDocumentByPedimento(int param)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.SearchListDocumentByPedimento(param);
        }
        #endregion

       

        public bool IsListDocumentModulated(int IdListDocument)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.IsListDocumentModulated(IdListDocument);
        }

        public bool HasPedimentosRelated(int IdListDocument)
        { 
            ListDocumentDAL objListDocument = new ListDocumentDAL(); 
            return objListDocument.HasPedimentosRelated(IdListDocument); 
        }

        /// <summary>
        /// Each of the four Liberar methods sends the same ListDocument to its own DAL call. None
        /// of them calls another, so a caller that needs several must invoke each one.
        /// </summary>
        public void LiberarMercanciaListDocument(ListDocument listDocument)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            objListDocument.LiberarMercanciaListDocument(listDocument);
        }

        public void LiberarMercanciaPedimentos(ListDocument listDocument)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            objListDocument.LiberarMercanciaPedimentos(listDocument);
        }
        public void LiberarMercanciaFacturas(ListDocument listDocument)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            objListDocument.LiberarMercanciaFacturas(listDocument);
        }
        public void LiberarMercanciaEmbarques(ListDocument listDocument)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            objListDocument.LiberarMercanciaEmbarques(listDocument);
        }

        public ListDocument SelectListDocumentByIdListDocument(int param)
        {
            ListDocumentDAL objListDocument = new ListDocumentDAL();
            return objListDocument.SelectListDocumentByIdListDocument(param);
        }

        /// <summary>
        /// The release date written is whatever the passed ListDocument carries; nothing is set or
        /// checked here.
        /// </summary>
        public void UpdateReleaseDate(ListDocument objListDocument)
        {
            ListDocumentDAL dalListDocument = new ListDocumentDAL();
            dalListDocument.UpdateReleaseDate(objListDocument);
        }
		
		#endregion
	}
}
