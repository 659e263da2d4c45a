/*
 * Wraps each list-document detail DAL call in a try that logs any exception with ErrorLogBLL and
 * the login info instead of throwing. Failures become sentinel results: -1 from the int methods,
 * null from the list methods and nothing from the delete, so callers must check what comes back.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ListDocumentDetailBLL:GenericBLL<ListDocumentDetail,ListDocumentDetailDAL,int,ListDocumentDetail>
    {
        public ListDocumentDetailBLL(LoginInfo info) : base(info) { }

        public int InsertListDocumentDetail(ListDocumentDetail obj)
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();

                // The DAL's int is returned as is; after an exception the method returns -1
                // instead, so -1 cannot be told apart from a real DAL result.
                int transferencia = objDao.InsertListDocumentDetail(obj);   
             
                return transferencia;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return -1;
        }


        /// <summary>
        /// Returns the DAL's value, or -1 once an exception has been logged.
        /// </summary>
        public int ExistListDocumentDetail(ListDocumentDetail obj)
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();

                return objDao.ExistListDocumentDetail(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return -1;
        }


        public void DeleteByIdListDocDetail(int obj)        
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();

                objDao.DeleteByIdListDocDetail(obj);
            }
            catch (Exception ex)
            {
                // A failed delete is only logged; the caller cannot tell that it failed.
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            
        }


        public IList<ListDocumentDetail> GetListDocumentDetail(int obj)
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();
                return objDao.GetListDocumentDetail(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            // A null result here means the DAL call threw and the error was logged.
            return null;
        }


        /// <summary>
        /// Returns container ids for a list document, or null after a logged error.
        /// </summary>
        public IList<int> GetListContainersByIdListDocument(int idListDocument)
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();
                return objDao.GetListContainersByIdListDocument(idListDocument);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return null;
        }

        /// <summary>
        /// Same as the container lookup, but returns invoice ids.
        /// </summary>
        public IList<int> GetListFacturasByIdListDocument(int idListDocument)
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();
                return objDao.GetListFacturasByIdListDocument(idListDocument);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return null;
        }

        /// <summary>
        /// Looks up by pedimento id; null means the call threw.
        /// </summary>
        public IList<ListDocumentDetail> GetIdListDocumentByPedimento(int IdPedimento)
        {
            try
            {
                ListDocumentDetailDAL objDao = new ListDocumentDetailDAL();
                return objDao.GetIdListDocumentByPedimento(IdPedimento);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return null;
        }


    }
}
