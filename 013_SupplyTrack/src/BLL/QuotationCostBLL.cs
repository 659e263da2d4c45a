/*
 * Update and Delete both guard changes to quotation costs. Each opens a transaction on the shared
 * mapper and finds the quotation service that the cost belongs to. It goes on only if CanUpdate
 * finds no packing list for that service's quotation. The private DAL helpers create a DAL object
 * per call and give it this BLL's mapper, so every read and write goes through the transaction the
 * public method opened. On any failure the code rolls back if a session is open. SupplyTrack
 * exceptions are rethrown as they are, and others are wrapped with the connection, login and
 * request URL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class QuotationCostBLL : GenericBLL<SupplyTrack.Objects.QuotationCost, SupplyTrack.DAL.QuotationCostDAL, int, RelFinder>
    {
        public QuotationCostBLL(LoginInfo info)
            : base(info)
        { }

        /// <summary>
        /// Precondition: cost.IdQuotationService must identify an existing quotation service,
        /// because that service's IdQuotation decides whether the packing-list check passes.
        /// </summary>
        public override void Update(QuotationCost cost)
        {
            try
            {
                // The transaction is begun before the lookups so that the check and the write both
                // run on the same mapper session.
                mapper.BeginTransaction();

                QuotationService quotationService = this.SelectQuotationServiceDAL(cost.IdQuotationService);
                // Validation code 1BLL226 is raised when at least one packing list already exists
                // for the quotation. The first catch below rolls back and rethrows it unchanged.
                if (!this.CanUpdate(quotationService.IdQuotation))
                    throw new SupplyTrackValidationException("1BLL226");

                this.UpdateQuotationCostDAL(cost);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                // IsSessionStarted is checked because the failure may happen before a session
                // exists, for example inside BeginTransaction itself.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // The URL is read from HttpContext.Current.Request, so this branch expects to run
                // inside a web request.
                throw new SupplyTrackUnhandledException(ex,
                                                        this.Connection,
                                                        li.Login,
                                                        System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// The DataObjectMethod attribute marks this as the Delete method for data-source controls
        /// that bind to this class.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        public void Delete(int idQuotationCost)
        {
            try
            {
                mapper.BeginTransaction();

                // The cost is read only to learn its IdQuotationService. The same packing-list
                // rule as in Update then applies, reported with validation code 1BLL227.
                QuotationCost cost = this.SelectQuotationCostDAL(idQuotationCost);
                QuotationService quotationService = this.SelectQuotationServiceDAL(cost.IdQuotationService);
                if (!this.CanUpdate(quotationService.IdQuotation))
                    throw new SupplyTrackValidationException("1BLL227");

                this.PhysicalDeleteQuotationCostDAL(idQuotationCost);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                                                        this.Connection,
                                                        li.Login,
                                                        System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Returns true only when the packing-list query for idQuotation returns zero rows, so a
        /// single packing list makes it false. It runs inside the caller's transaction and rolls
        /// that transaction back itself before rethrowing. Errors from SelectPackingListDAL arrive
        /// as plain Exception and so are wrapped by the second catch.
        /// </summary>
        private Boolean CanUpdate(int idQuotation)
        {
            IList<PackingList> arrPackingList = new List<PackingList>();
            try
            {
                PackingListFinder finder = new PackingListFinder();
                finder.IdQuotation = idQuotation;
                finder.Culture = culture;
                arrPackingList = this.SelectPackingListDAL(finder);
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                                                        this.Connection,
                                                        li.Login,
                                                        System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return arrPackingList.Count == 0;
        }

        #region DAL Methods

        /// <summary>
        /// Each DAL helper sets Map to this BLL's mapper, so the DAL call goes through the open
        /// transaction. Any error is rewrapped in a plain Exception whose message names the tier,
        /// file, class and method, followed by the original message.
        /// </summary>
        private QuotationService SelectQuotationServiceDAL(int idQuotationService)
        {
            try
            {
                SupplyTrack.DAL.QuotationServiceDAL obj = new
                  SupplyTrack.DAL.QuotationServiceDAL();
                obj.Map = mapper;
                return obj.Select(idQuotationService);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationCostBLL.cs; Class:QuotationServiceDAL; Method:SelectQuotationServiceDAL;\n" + ex.Message);
            }
        }
        private QuotationCost SelectQuotationCostDAL(int idQuotationCost)
        {
            try
            {
                SupplyTrack.DAL.QuotationCostDAL obj = new
                  SupplyTrack.DAL.QuotationCostDAL();
                obj.Map = mapper;
                return obj.Select(idQuotationCost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationCostBLL.cs; Class:QuotationCostDAL; Method:SelectQuotationCostDAL;\n" + ex.Message);
            }
        }
        private IList<PackingList> SelectPackingListDAL(PackingListFinder finder)
        {
            try
            {
                SupplyTrack.DAL.PackingListDAL obj = new
                  SupplyTrack.DAL.PackingListDAL();
                obj.Map = mapper;
                return obj.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationCostBLL.cs; Class:PackingListDAL; Method:SelectPackingListDAL;\n" + ex.Message);
            }
        }
        private void UpdateQuotationCostDAL(QuotationCost cost)
        {
            try
            {
                SupplyTrack.DAL.QuotationCostDAL obj = new
                  SupplyTrack.DAL.QuotationCostDAL();
                obj.Map = mapper;
                obj.Update(cost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationCostBLL.cs; Class:QuotationCostDAL; Method:UpdateQuotationCostDAL;\n" + ex.Message);
            }
        }
        private void PhysicalDeleteQuotationCostDAL(int idQuotationCost)
        {
            try
            {
                SupplyTrack.DAL.QuotationCostDAL obj = new
                  SupplyTrack.DAL.QuotationCostDAL();
                obj.Map = mapper;
                obj.PhysicalDelete(idQuotationCost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationCostBLL.cs; Class:QuotationCostDAL; Method:PhysicalDeleteQuotationCostDAL;\n" + ex.Message);
            }
        }

        #endregion
    }
}
