/*
 * Serves service quote detail operations by creating a fresh ServiceQuoteDetailDAL inside each
 * method and passing the arguments straight to it. Many read and insert methods catch
 * SupplyTrackException, roll back the inherited mapper's transaction when its session is started,
 * and rethrow. Methods without that wrapper let DAL exceptions reach the caller with no rollback.
 * Two methods do several steps to tie a quote to a purchase order. Linking writes the quote-order
 * link and then, for each selected detail, an order detail and a relation row. Unlinking removes
 * one relation and drops the quote-order link once a follow-up query on the quote returns no rows.
 */
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The mapper used in the catch blocks comes from GenericBLL, and it is the only state shared
    /// between calls; every DAL object is local to a single method.
    /// </summary>
    public class ServiceQuoteDetailBLL : GenericBLL<ServiceQuoteDetail, ServiceQuoteDetailDAL, int, ServiceQuoteDetail>
    {
        /// <summary>
        /// Passes the login info to GenericBLL, which sets up the inherited members used here.
        /// </summary>
        public ServiceQuoteDetailBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Reads the details of one quote by its id through selectDetails. The list starts empty,
        /// so the method returns whatever the DAL gives back when the call succeeds.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetail(int idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            ServiceQuoteDetail quotedetail = new ServiceQuoteDetail();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {
                quotedetail.IdQuote = idquote;
                paramQuoteDetail = quotedetail_dal.selectDetails(idquote);
                int quantity = paramQuoteDetail.Count - 1;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
            return paramQuoteDetail;
        }
        /// <summary>
        /// Passes the whole detail object to selectDetails2, so the DAL decides which of its fields
        /// act as filters.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetail2(ServiceQuoteDetail idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {


                paramQuoteDetail = quotedetail_dal.selectDetails2(idquote);
             
                return paramQuoteDetail;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
        }
        /// <summary>
        /// Calls the same selectDetails2 as selectDetail2, so both methods return the same rows for
        /// the same argument.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetail3(ServiceQuoteDetail idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {


                paramQuoteDetail = quotedetail_dal.selectDetails2(idquote);

                return paramQuoteDetail;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
        }
        /// <summary>
        /// Uses only IdQuote from the argument, so it matches selectDetail(idquote.IdQuote). A null
        /// argument throws NullReferenceException, which the SupplyTrackException catch does not
        /// handle.
        /// </summary>
        public IList<ServiceQuoteDetail> selectObjDetail(ServiceQuoteDetail idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {


                paramQuoteDetail = quotedetail_dal.selectDetails(idquote.IdQuote);

                return paramQuoteDetail;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
        }
        /// <summary>
        /// Does nothing when detailSelected is zero or negative. Beyond that gate, only each loaded
        /// row's Selected flag decides what gets linked. Example: a quote with three details where
        /// the second and third are Selected gives one insertQuoteOrder, then two order-detail
        /// inserts and two relation inserts.
        /// </summary>
        public void linkingQuotePurchaseOrder(int idOrder, int IdQuoteService, int detailSelected)
        {
            if (detailSelected > 0)
            {
                ServiceQuote quote = new ServiceQuote();
                ServiceQuoteDAL quote_dal = new ServiceQuoteDAL();
                ServiceQuoteDetail quoteDetail = new ServiceQuoteDetail();
                ServiceQuoteDetailDAL quoteDetail_dal = new ServiceQuoteDetailDAL();
                OrdenCompra param1 = new OrdenCompra();
                OrdenCompraDAL param1_dal = new OrdenCompraDAL();
                IList<ServiceQuoteDetail> newListQuoteDetail = new List<ServiceQuoteDetail>();
                newListQuoteDetail = quoteDetail_dal.selectDetails(IdQuoteService);
                // limit is Count - 1 so that the loop condition xo <= limit covers indexes 0 to
                // Count - 1. An empty list gives -1, and the loop never runs.
                int limit = newListQuoteDetail.Count - 1;
                quote.IdQuote = IdQuoteService;
                // The quote-order link is written before any detail is looked at, so it is
                // inserted even when no detail is Selected.
                quote_dal.insertQuoteOrder(quote);
                int xo = 0;
                for (xo = 0; xo <= limit; xo++)
                {
                    if (newListQuoteDetail[xo].Selected == true)
                    {
                        try
                        {
                            int quoteDetailSelected = newListQuoteDetail[xo].IdQuoteDetail;
                            int iddetail = 0;
                            OrdenDetalle overallDetail = new OrdenDetalle();
                            OrdenDetalleDAL overall_dal = new OrdenDetalleDAL();
                            // Insert returns the id of the new order detail row, and that id
                            // becomes the relation's IdOrderDetail.
                            iddetail = overall_dal.Insert(overallDetail);
                            // The same quoteDetail object is reused on each pass; both ids are
                            // overwritten before each relation insert.
                            quoteDetail.IdQuoteDetail = quoteDetailSelected;
                            quoteDetail.IdOrderDetail = iddetail;
                            quoteDetail_dal.insertOrderQuoteDetail(quoteDetail);
                        }
                        catch (Exception ex)
                        {
                            // Any failure in one iteration is rethrown as a plain Exception whose
                            // message is "Error " plus the original message. No rollback is called
                            // here, so rows written in earlier iterations and the quote-order link
                            // stay unless a caller's transaction covers them.
                            throw new Exception("Error " + ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// idDetalleDelete is used to look up the quote-to-order relation row; that row supplies
        /// the quote detail id used later.
        /// </summary>
        public void unlinkQuoteOrderPurchase(int idOrder, int idServiceQuote, int idDetalleDelete)
        {
            ServiceQuoteDetail quoteDetail = new ServiceQuoteDetail();
            ServiceQuoteDetailDAL quoteDetail_dal = new ServiceQuoteDetailDAL();
            OrdenDetalle param1 = new OrdenDetalle();
            OrdenDetalleDAL param1_dal = new OrdenDetalleDAL();
            quoteDetail = quoteDetail_dal.selectRelQuoteOrderDetail(idDetalleDelete);
            int? iddetailSelectedDelete = quoteDetail.IdOrderDetail;
            // The quote detail id is kept here because quoteDetail is replaced by a fresh read
            // further down.
            int idQuoteDetailDAL = quoteDetail.IdQuoteDetail;
            // Removes the relation first, so the re-read and count below reflect the state after
            // unlinking.
            quoteDetail_dal.unlinkedOrderDetail(quoteDetail);
            quoteDetail = quoteDetail_dal.Select(idQuoteDetailDAL);
            IList<ServiceQuoteDetail> lstdetails = new List<ServiceQuoteDetail>();
            // Sets the quote id on the re-read detail, which then serves as the filter object for
            // the list query.
            quoteDetail.IdQuote = idServiceQuote;
            lstdetails = quoteDetail_dal.Select(quoteDetail);
            // When the filtered query returns no rows, the quote-order link for the quote is
            // removed as well. If any row is returned, the link is kept.
            if (lstdetails.Count == 0)
            {
                ServiceQuote quote = new ServiceQuote();
                ServiceQuoteDAL quote_dal = new ServiceQuoteDAL();
                quote.IdQuote = idServiceQuote;
                quote_dal.unlinkOrderPurchaseService(quote);
            }
        }

        /// <summary>
        /// Inserts param through insertServiceQuoteDetail. The method always returns a new empty
        /// list, so callers get no inserted rows back from it.
        /// </summary>
        public IList<ServiceQuoteDetail> addDetails(ServiceQuoteDetail param)
        {
            ServiceQuoteDetail quoteDetail = new ServiceQuoteDetail();


            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();

            try
            {
                quotedetail_dal.insertServiceQuoteDetail(param);
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
            return paramQuoteDetail;
        }
        /// <summary>
        /// This and the next two methods call the DAL with no try/catch, so exceptions pass through
        /// with no rollback.
        /// </summary>
        public void updatePremium(ServiceQuoteDetail obj)
        {
            ServiceQuoteDetailDAL quoteDetail_dal = new ServiceQuoteDetailDAL();
            quoteDetail_dal.UpdatePremium(obj);
        }
        public void updateDetail(ServiceQuoteDetail obj) {
            ServiceQuoteDetailDAL quoteDetail_dal = new ServiceQuoteDetailDAL();
            quoteDetail_dal.Update(obj);
        }
        public void deleteDetail(ServiceQuoteDetail obj) {
            ServiceQuoteDetailDAL quoteDetail_dal = new ServiceQuoteDetailDAL();
            quoteDetail_dal.deleteDetail(obj);
        }
        /// <summary>
        /// Passes the object to the DAL's selDetail inside the usual rollback-and-rethrow wrapper.
        /// </summary>
        public IList<ServiceQuoteDetail> selDetail(ServiceQuoteDetail idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {


                paramQuoteDetail = quotedetail_dal.selDetail(idquote);

                return paramQuoteDetail;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
        }

        /// <summary>
        /// Returns the DAL's list as is; the initial null is always replaced by the DAL result
        /// unless the call throws.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectPremiumQuoteByBL(ServiceQuoteDetail param)
        {
            IList<ServiceQuoteDetail> paramList = null;
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            paramList = ServiceQuoteDetail_DAL.SelectPremiumQuoteByBL(param);
            return paramList;
        }

        /// <summary>
        /// Same as the BL lookup, but goes through the DAL's invoice-based query.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectPremiumQuoteByInvoice(ServiceQuoteDetail param)
        {
            IList<ServiceQuoteDetail> paramList = null;
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            paramList = ServiceQuoteDetail_DAL.SelectPremiumQuoteByInvoice(param);
            return paramList;
        }

        /// <summary>
        /// Filters on IdQuote, while QuoteDetailsSelect below filters on IdQuoteDetail; the two
        /// differ only in the key passed.
        /// </summary>
        public IList<ServiceQuoteDetail> QuoteDetailSelect(ServiceQuoteDetail idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {
                paramQuoteDetail = quotedetail_dal.QuoteDetailSelect(idquote.IdQuote);
                
                return paramQuoteDetail;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
        }

        /// <summary>
        /// Passes IdQuoteDetail rather than IdQuote, so the lookup is keyed by a single detail id.
        /// </summary>
        public IList<ServiceQuoteDetail> QuoteDetailsSelect(ServiceQuoteDetail idquote)
        {
            ServiceQuoteDetailDAL quotedetail_dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> paramQuoteDetail = new List<ServiceQuoteDetail>();
            try
            {
                paramQuoteDetail = quotedetail_dal.QuoteDetailsSelect(idquote.IdQuoteDetail);

                return paramQuoteDetail;
            }
            catch (SupplyTrackException SuTe)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw SuTe;
            }
        }

        /// <summary>
        /// Direct pass-through with no rollback wrapper.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetailsIdsUbications(ServiceQuoteDetail param)
        {
            IList<ServiceQuoteDetail> paramList = null;
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            paramList = ServiceQuoteDetail_DAL.selectDetailsIdsUbications(param);
            return paramList;
        }
        /// <summary>
        /// Direct pass-through; the DAL decides which fields of param filter the quote's details.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetailsOfQuote(ServiceQuoteDetail param)
        {
            IList<ServiceQuoteDetail> paramList = null;
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            paramList = ServiceQuoteDetail_DAL.selectDetailsOfQuote(param);
            return paramList;
        }

        /// <summary>
        /// Deletes through DeleteDetailQuote, a separate DAL call from the deleteDetail used by
        /// deleteDetail above.
        /// </summary>
        public void DeleteDetailQuote(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            ServiceQuoteDetail_DAL.DeleteDetailQuote(param);
        }

        /// <summary>
        /// Returns the DAL's single object for the given detail id, unchanged.
        /// </summary>
        public ServiceQuoteDetail SelectServiceIdQuoteByDetail(int id)
        {
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            return ServiceQuoteDetail_DAL.SelectServiceIdQuoteByDetail(id);
        }


        /// <summary>
        /// Returns the DAL's list for the id unchanged; there is no wrapper, so exceptions reach
        /// the caller.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectAllDetails(int id)
        {
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            return ServiceQuoteDetail_DAL.SelectAllDetails(id);
        }

        /// <summary>
        /// Makes the same insertOrderQuoteDetail call as the linking loop, but for a relation
        /// object the caller has already filled in.
        /// </summary>
        public void InsertRelQuoteOrderDetail(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL ServiceQuoteDetail_DAL = new ServiceQuoteDetailDAL();
            ServiceQuoteDetail_DAL.insertOrderQuoteDetail(param);
        }

        /// <summary>
        /// Wraps SelectFullDeatilQuote in the rollback-and-rethrow handler. The list starts empty
        /// and is replaced on success.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectFullDeatilQuote(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> list = new List<ServiceQuoteDetail>();
            try
            {
                list = dal.SelectFullDeatilQuote(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Same wrapper pattern, around the DAL's authorized-orders query.
        /// </summary>
        public IList<ServiceQuoteDetail> SelectOrdersServiceQuoteDetailAuthorized(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> list = new List<ServiceQuoteDetail>();
            try
            {
                list = dal.SelectOrdersServiceQuoteDetailAuthorized(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Same wrapper pattern, around the quote-level premium-exception query.
        /// </summary>
        public IList<ServiceQuoteDetail> selectQuoteDetailXExceptionPremium (ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> list = new List<ServiceQuoteDetail>();
            try
            {
                list = dal.selectQuoteDetailXExceptionPremium(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Same wrapper pattern, around the detail-level premium-exception query.
        /// </summary>
        public IList<ServiceQuoteDetail> selectDetailsXExceptionPremium(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> list = new List<ServiceQuoteDetail>();
            try
            {
                list = dal.selectDetailsXExceptionPremium(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Inserts a premium exception record with no wrapper. The matching delete below uses the
        /// same param shape.
        /// </summary>
        public void insertPremiumExceptionPxS(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            dal.insertPremiumExceptionPxS(param);  
        }

        public void deletePremiumExceptionPxS(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            dal.deletePremiumExceptionPxS(param);
        }


        /// <summary>
        /// Returns the relation row the DAL finds for the given object.
        /// </summary>
        public ServiceQuoteDetail selectRelQuoteOrderDetailByOrderDetaill(ServiceQuoteDetail param)
        {
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
           return dal.selectRelQuoteOrderDetailByOrderDetaill(param);

        }

        /// <summary>
        /// Delegates filtering entirely to SelectDetailsQuoteFilters and returns its list
        /// unchanged.
        /// </summary>
        public IList<ServiceQuoteDetail> getDetails(ServiceQuoteDetail obj)
        {
            IList<ServiceQuoteDetail> param1 = new List<ServiceQuoteDetail>();
            ServiceQuoteDetailDAL param1_dal = new ServiceQuoteDetailDAL();
            param1 = param1_dal.SelectDetailsQuoteFilters(obj);
            return param1;
        }

        /// <summary>
        /// Returns true when the DAL query returns at least one row. Example: 0 rows gives false; 1
        /// or 2 rows give true.
        /// </summary>
        public bool existsSameDetail(ServiceQuoteDetail obj) {
            bool flag = false;
            IList<ServiceQuoteDetail> lstDetails = new List<ServiceQuoteDetail>();
            ServiceQuoteDetailDAL dal = new ServiceQuoteDetailDAL();
            lstDetails = dal.SelectServiceQuoteDetailExists(obj);
            if (lstDetails.Count > 0)
                flag = true;
            return flag;
        }

    }
}
