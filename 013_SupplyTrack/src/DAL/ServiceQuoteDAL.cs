/*
 * Service-quote data access on iBATIS.NET. The constructor supplies statement names to the generic
 * DAL base, whose finder type here is ServiceQuote itself. Each other method first makes sure the
 * inherited mapper field holds Mapper.Instance(), which then stays set for the object's life, and
 * runs a single named statement. Most wrap any failure in a new Exception whose message is "Error"
 * plus the original message, without attaching the original exception. SelectAllQuote takes its
 * company filter from the session's login, and UpdateLastTransference is the only method that
 * opens its own transaction.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using System.Web;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class that performs the data access for service quotation module
    /// Clase que efectúa el acceso a datos para cotización de servicios
    /// </summary>
    public class ServiceQuoteDAL : GenericDAL<ServiceQuote, int, ServiceQuote>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceQuoteDAL()
            : base()
        {
            // These names drive the inherited generic operations; insertQuote below runs the same
            // insert statement directly.
            selectString = "selectServiceQuote";
            selectObjectString = "selectObjectServiceQuote";
            insertString = "insertObjectServiceQuote";
            updateString = "updateObjectServiceQuote";
        }



        /// <summary>
        /// Insert a new Quote for the quote-order service module
        /// </summary>
        /// <param name="obj">Id from quote-> value that the current supplierQuote will take</param>
        /// <returns>The id returned by the insert</returns>
        public virtual int insertQuoteOrder(ServiceQuote obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The cast requires the mapped insert to return a boxed int key; a null result or
            // another numeric type fails here with an exception instead of returning.
            int id = (int)mapper.Insert("insertRelQuoteOrder", obj);
            return id;
        }
        /// <summary>
        /// Same statement as the inherited insertString, but called directly and returning the key
        /// as int under the same cast rule as insertQuoteOrder.
        /// </summary>
        public int insertQuote(ServiceQuote serviceQuoteParam)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return (int)mapper.Insert("insertObjectServiceQuote", serviceQuoteParam);
        }


        /// <summary>
        /// Shares the selectQuote statement with the list overload SelectQuote(ServiceQuote), but
        /// passes a bare int and expects one row back.
        /// </summary>
        public ServiceQuote SelectQuote(int obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<ServiceQuote>("selectQuote", obj);
        }


        /// <summary>
        /// Select Service of Service->when any text counts
        /// </summary>
        /// <param name="obj">value from any type text</param>
        /// <returns>Object value</returns>
        public IList<ServiceQuote> selectQuoteBySupplier(ServiceQuoteFinder obj)
        {
            // Any mapping or database error becomes a plain Exception that keeps only the message
            // text, so callers cannot tell failure kinds apart by type.
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return mapper.QueryForList<ServiceQuote>("selectQuoteBySupplier", obj);
            }

            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Select Service of Service full -> when any text counts
        /// </summary>
        /// <param name="obj">value from any type text</param>
        /// <returns>Object value</returns>
        public IList<ServiceQuote> selectQuoteBySupplierfull(ServiceQuote obj)
        {
            // No try/catch here, so errors propagate with their own type.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<ServiceQuote>("selectQuoteBySupplierfull", obj);
        }

        /// <summary>
        /// Select Quote from Quote->when any text counts
        /// </summary>
        /// <returns>Object value</returns>
        public IList<ServiceQuoteDetail> SelectAllQuote()
        {
            try
            {
                // The login comes from the session key objLoginInfo; if it is missing, the cast
                // yields null and reading IdCompany throws, which the catch below turns into an
                // "Error ..." exception.
                LoginInfo objLoginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
                IList<ServiceQuoteDetail> QuoteList = null;
                ServiceQuoteDetail objServiceQuoteDetail = new ServiceQuoteDetail();
                objServiceQuoteDetail.IdCompany = objLoginInfo.IdCompany;
                if (mapper == null) mapper = Mapper.Instance();
                // Same statement name as selectString, but only IdCompany is set on the parameter
                // and the rows map to ServiceQuoteDetail.
                QuoteList = mapper.QueryForList<ServiceQuoteDetail>("selectServiceQuote", objServiceQuoteDetail);
                return QuoteList;

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }


        }
        public IList<ServiceQuote> SelectIdQuote(ServiceQuote param)
        {
            try
            {
                IList<ServiceQuote> QuoteList = null;
                if (mapper == null) mapper = Mapper.Instance();
                // selectIdQuote takes a ServiceQuote as its parameter rather than a finder.
                QuoteList = mapper.QueryForList<ServiceQuote>("selectIdQuote", param);
                return QuoteList;

            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }


        }

        public virtual void updateOrderQuote(ServiceQuote obj)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // Runs updateOrderServiceQuote, which is a different statement from the inherited
                // updateString.
                mapper.Update("updateOrderServiceQuote", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }


        /// <summary>
        /// Desliga la relación entre un servicio con la cotización para el cual se orden
        /// la compra del servicio.
        /// </summary>
        public virtual void unlinkOrderPurchaseService(ServiceQuote obj)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // The unlink is carried out by an update statement, not a delete.
                mapper.Update("unlinkQuoteOrderPurchaseService", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// List overload of the selectQuote statement, filtered by a ServiceQuote; compare
        /// SelectQuote(int) above.
        /// </summary>
        public IList<ServiceQuote> SelectQuote(ServiceQuote finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                list = mapper.QueryForList<ServiceQuote>("selectQuote", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }
        public IList<ServiceQuote> SelectQuoteById(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                list = mapper.QueryForList<ServiceQuote>("SelectQuoteById", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }

        /// <summary>
        /// Full variant of SelectQuoteById with the same finder and result types; only the
        /// statement differs.
        /// </summary>
        public IList<ServiceQuote> SelectQuoteByIdFull(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                list = mapper.QueryForList<ServiceQuote>("SelectQuoteByIdFull", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }

        public IList<ServiceQuote> SelectQuoteByIdObject(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // Runs the same SelectQuoteById statement as SelectQuoteById, so both methods
                // return the same list for the same finder.
                list = mapper.QueryForList<ServiceQuote>("SelectQuoteById", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }

        public ServiceQuote SelectQuoteByQuoteNumber2(ServiceQuoteFinder finder)
        {
            ServiceQuote list = new ServiceQuote();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // The preset new ServiceQuote is discarded, so the caller gets whatever the mapper
                // returns for SelectQuoteByQuoteNumber2.
                list = mapper.QueryForObject<ServiceQuote>("SelectQuoteByQuoteNumber2", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }
        public IList<ServiceQuote> SelectQuoteByQuoteNumber(ServiceQuoteFinder finder)
        {
            IList<ServiceQuote> list = new List<ServiceQuote>();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // List counterpart of SelectObjectQuoteByQuoteNumber, running the same statement.
                list = mapper.QueryForList<ServiceQuote>("SelectQuoteByQuoteNumber", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }
        /// <summary>
        /// Ejecuta la búsqueda de información de cotización
        /// </summary>
        /// <param name="obj"></param>
        public IList<ServiceQuote> searchQuote(ServiceQuoteFinder obj)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return mapper.QueryForList<ServiceQuote>("searchQuote", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza la fecha de cierre de la cotizacion
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateQuoteClosed(ServiceQuote obj)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // UpdateQuoteClosed and UpdateQuoteDateEnd below share the update-and-wrap shape
                // and differ only in the statement run.
                mapper.Update("UpdateQuoteClosed", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }


        public IList<ServiceQuoteDetail> SelectServicesbySupplier(ServiceQuoteFinder obj)
        {
            // Unwrapped, like selectQuoteBySupplierfull: exceptions reach the caller with their
            // original type.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ServiceQuoteDetail>("SelectServicesbySupplier", obj);
        }

        public ServiceQuote SelectObjectQuoteByQuoteNumber(ServiceQuoteFinder finder)
        {
            ServiceQuote list = new ServiceQuote();
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // Reuses the list statement SelectQuoteByQuoteNumber to fetch a single object, so
                // it expects that query to match one row for the finder.
                list = mapper.QueryForObject<ServiceQuote>("SelectQuoteByQuoteNumber", finder);

                return list;
            }
            catch (Exception ex)
            {

                throw new Exception("Error" + ex.Message);
            }
        }
        // Updates the end date of the quote
        public void UpdateQuoteDateEnd(ServiceQuote obj)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                mapper.Update("UpdateQuoteDateEnd", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }
        }

        public void UpdateLastTransference(ServiceQuote serviceQuoteDocument)
        {
            // The mapper is resolved before the try, so a failure there propagates without any
            // rollback attempt.
            if (mapper == null) mapper = Mapper.Instance();
            try
            {
                // The single update runs in its own transaction on the shared mapper; on failure
                // the catch rolls back before rethrowing, so the transaction is not left open.
                mapper.BeginTransaction();
                mapper.Update("UpdateLastTransferenceServiceQuote", serviceQuoteDocument);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }
        //Obtiene la lista de cotizaciones
        public IList<ObjectWS> SelectQuoteNumberWS(ServiceQuoteFinder Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns rows mapped to ObjectWS, with no error wrapping.
            return mapper.QueryForList<ObjectWS>("SelectQuoteNumberWS", Finder);
        }
    }

}
