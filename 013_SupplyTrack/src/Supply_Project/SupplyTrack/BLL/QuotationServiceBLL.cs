/*
 * Coordinates quotation services and their cost lines as one unit over an iBatis mapper shared
 * with the DAL objects. Each public method opens a transaction, calls private helpers that read or
 * write the service row and its QuotationCost children, and commits; on failure it rolls back if a
 * session is open and rethrows. Update and Delete first refuse any quotation that already has
 * packing lists. The private DAL helpers each create a fresh DAL object pointed at the same
 * mapper, so their statements run inside the caller's transaction, and they re-raise any error as
 * a plain Exception naming the tier and method.
 */
using System;
using System.Data;
using System.Collections.Generic;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
 
using IBatisNet.DataMapper;
using SupplyTrack.Utilities;
using System.ComponentModel;
using System.Web;

namespace SupplyTrack.BLL
{
    public class QuotationServiceBLL : GenericBLL<QuotationService, QuotationServiceDAL, int, QuotationServiceFinder>
    {
        public QuotationServiceBLL(LoginInfo info) : base(info)
        {
        }

        /// <summary>
        /// Loads one service with its costs in a single transaction. A SupplyTrackException is
        /// rethrown as is; any other error is wrapped in SupplyTrackUnhandledException with the
        /// connection, login and request URL, which needs HttpContext.Current to be set.
        /// </summary>
        public override QuotationService Select(int idQuotationService)
        {
            QuotationService oQuotationService = null;

            try
            {
                mapper.BeginTransaction();

                oQuotationService = SelectQuotationService(idQuotationService);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The rollback runs only when a mapper session is open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
            return oQuotationService;
        }

        /// <summary>
        /// Uses the same transaction and error pattern as the single-id Select and returns every
        /// matching service with its cost list filled.
        /// </summary>
        public override IList<QuotationService> Select(QuotationServiceFinder finder)
        {
            try
            {
                mapper.BeginTransaction();

                IList<QuotationService> lstQuotationService = SelectQuotationService(finder);

                mapper.CommitTransaction();

                return lstQuotationService;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Inserts the service, then each cost under the new id, all in one transaction, so a
        /// failing cost also undoes the service row. LstQuotationCosts must not be null; an empty
        /// list inserts the service alone. The new IdQuotationService is returned and also written
        /// back to the passed object and its costs.
        /// </summary>
        public override int Insert(QuotationService service)
        {
            try
            {
                mapper.BeginTransaction();

                // QuotationService
                service.IdQuotationService = InsertQuotationServiceDAL(service);

                // QuotationCosts
                foreach (QuotationCost cost in service.LstQuotationCosts)
                {
                    // Each cost takes the parent id that was just generated, replacing whatever
                    // the caller had set.
                    cost.IdQuotationService = service.IdQuotationService;
                    cost.IdQuotationCost = InsertQuotationCostDAL(cost);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
            return service.IdQuotationService;
        }

        /// <summary>
        /// After the packing-list check, updates the service row and then walks the cost list: ids
        /// above zero are updated, while zero or negative ids are inserted under this service and
        /// receive their new id. Every id, old or new, goes into a comma list used for the deletion
        /// step.
        /// </summary>
        public override void Update(QuotationService service)
        {
            try
            {
                mapper.BeginTransaction();

                // Validation - Can't update the data if this quotation has associated packing lists
                if (!CanUpdate(service.IdQuotation))
                    throw new SupplyTrackValidationException("1BLL226");

                // QuotationService
                UpdateQuotationServiceDAL(service);

                // QuotationCosts
                string IDs = string.Empty;
               
                
                foreach (QuotationCost cost in service.LstQuotationCosts)
                {
                    if (cost.IdQuotationCost > 0)
                        UpdateQuotationCostDAL(cost);
                    else
                    {
                        cost.IdQuotationService = service.IdQuotationService;
                        cost.IdQuotationCost = InsertQuotationCostDAL(cost);
                    }    

                    // Example: costs with ids 4 and 0, where the new one is given 9, build "4,9,"
                    // here, which is trimmed to "4,9" below. An empty list leaves IDs empty and
                    // skips the trim.
                    IDs += cost.IdQuotationCost.ToString() + ",";
                }

                // Delete
                // IDs ahora tiene algo asi: "1,2,3,4,"
                if (IDs.EndsWith(","))
                    IDs = IDs.Remove(IDs.Length - 1,1);

                // The finder carries the kept ids, the service's IdService as SecondaryId and the
                // base culture; every cost this query returns is then physically deleted inside
                // the same transaction.
                RelFinder finder = new RelFinder();
                finder.LstIds = IDs;
                finder.SecondaryId = service.IdService;
                finder.Culture = base.Culture;

                IList<QuotationCost> lstCosts = SelectQuotationCostDAL(finder);

                foreach (QuotationCost cost in lstCosts)
                {
                    PhysicalDeleteQuotationCostDAL(cost.IdQuotationCost);
                }
                
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #region Delete
            /// <summary>
            /// DataObjectMethod lets an ObjectDataSource offer this as its delete method. Loads the
            /// service with its costs, applies the packing-list check, and deletes each cost before
            /// the service row, so no cost is left pointing at a removed service; any failure rolls
            /// all of it back.
            /// </summary>
            [DataObjectMethod(DataObjectMethodType.Delete)]
          public void Delete(int idQuotationService)
        {
            try
            {
                mapper.BeginTransaction();

                // Para eliminar los datos de todas las tablas del Item
                QuotationService service = SelectQuotationService(idQuotationService);

                // Validation - Can't update the data if this quotation has associated packing lists
                if (!CanUpdate(service.IdQuotation))
                    throw new SupplyTrackValidationException("1BLL226");

                // QuotationCost
                foreach (QuotationCost cost in service.LstQuotationCosts)
                    PhysicalDeleteQuotationCostDAL(cost.IdQuotationCost);

                // QuotationService
                PhysicalDeleteQuotationServiceDAL(service.IdQuotationService);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when a packing-list query for this quotation id finds zero rows. It
        /// opens no transaction of its own and runs within the caller's, passing errors on under
        /// the same rethrow-or-wrap rule.
        /// </summary>
        private bool CanUpdate(int idQuotation)
        {
            // Determines if this quotation is associated with a packing list (so if you can pass to update it)
            try
            {
                PackingListFinder finder = new PackingListFinder();
                finder.IdQuotation = idQuotation;
                finder.Culture = culture;

                IList<PackingList> lstPacking = this.SelectPackingListDAL(finder);

                return lstPacking.Count == 0;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        #region SelectQuotationService
        /// <summary>
        /// Loads the service row, then its costs through a RelFinder whose SecondaryId is the
        /// service id; the loaded cost list replaces whatever LstQuotationCosts held.
        /// </summary>
        private QuotationService SelectQuotationService(int idQuotationService)
        {
            QuotationService oQuotationService = null;

            try
            {
                oQuotationService = SelectQuotationServiceDAL(idQuotationService);

                RelFinder finder = new RelFinder();
                finder.SecondaryId = oQuotationService.IdQuotationService;
                finder.Culture = culture;

                // QuotationCosts
                oQuotationService.LstQuotationCosts = this.SelectQuotationCostDAL(finder);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
            return oQuotationService;
        }

        /// <summary>
        /// Issues one cost query per returned service, so the query count grows with the list
        /// length; if no services come back, no cost queries run.
        /// </summary>
        private IList<QuotationService> SelectQuotationService(QuotationServiceFinder finder) 
        {
            try
            {
                IList<QuotationService> lstQuotationService = SelectQuotationServiceDAL(finder);

                foreach (QuotationService tmp in lstQuotationService)
                {
                    RelFinder crfinder = new RelFinder();
                    crfinder.SecondaryId = tmp.IdQuotationService;
                    crfinder.Culture = culture;

                    tmp.LstQuotationCosts = this.SelectQuotationCostDAL(crfinder);
                }

                return lstQuotationService;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Each DAL helper builds a new DAL instance and gives it this BLL's mapper through Map, so
        /// the statement shares the open transaction. Any error, SupplyTrackException included,
        /// becomes a plain Exception carrying only the original message text, which is wrapped as
        /// unhandled further up.
        /// </summary>
        private QuotationService SelectQuotationServiceDAL(int idQuotationService)
        {
            try
            {
                QuotationServiceDAL dalQuotationService = new QuotationServiceDAL();
                dalQuotationService.Map = mapper;

                return dalQuotationService.Select(idQuotationService);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationServiceDAL; Method:SelectQuotationServiceDAL;\n" + ex.Message);
            }
        }

        private IList<QuotationService> SelectQuotationServiceDAL(QuotationServiceFinder finder)
        {
            try
            {
                QuotationServiceDAL dalQuotationService = new QuotationServiceDAL();
                dalQuotationService.Map = mapper;

                return dalQuotationService.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationServiceDAL; Method:SelectQuotationServiceDAL;\n" + ex.Message);
            }
        }
        
        private IList<QuotationCost> SelectQuotationCostDAL(RelFinder finder)
        {
            try
            {
                QuotationCostDAL dalQuotationCost = new QuotationCostDAL();
                dalQuotationCost.Map = mapper;

                return dalQuotationCost.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationCostDAL; Method:SelectQuotationCostDAL;\n" + ex.Message);
            }
        }

        private IList<PackingList> SelectPackingListDAL(PackingListFinder finder)
        {
            try
            {
                PackingListDAL dalPackingList = new PackingListDAL();
                dalPackingList.Map = mapper;

                return dalPackingList.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:PackingListDAL; Method:SelectPackingListDAL;\n" + ex.Message);
            }
        }
        #endregion

        #region Insert DAL
        /// <summary>
        /// Writes the generated id onto the service and also returns it; Insert assigns that same
        /// value again.
        /// </summary>
        private int InsertQuotationServiceDAL(QuotationService service)
        {
            try
            {
                QuotationServiceDAL dalQuotationService = new QuotationServiceDAL();
                dalQuotationService.Map = mapper;

                service.IdQuotationService = dalQuotationService.Insert(service);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationServiceDAL; Method:InsertQuotationServiceDAL;\n" + ex.Message);
            }
            
            return service.IdQuotationService;
        }

        /// <summary>
        /// Follows the same pattern for a cost: the generated id is stored on the cost and
        /// returned.
        /// </summary>
        private int InsertQuotationCostDAL(QuotationCost cost)
        {
            try
            {
                QuotationCostDAL dalQuotationCost = new QuotationCostDAL();
                dalQuotationCost.Map = mapper;

                cost.IdQuotationCost = dalQuotationCost.Insert(cost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationCostDAL; Method:SelectQuotationCostDAL;\n" + ex.Message);
            }
            
            return cost.IdQuotationCost;
        }
        #endregion

        #region Update DAL
        private void UpdateQuotationServiceDAL(QuotationService service)
        {
            try
            {
                QuotationServiceDAL dalQuotationService = new QuotationServiceDAL();
                dalQuotationService.Map = mapper;

                dalQuotationService.Update(service);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationServiceDAL; Method:UpdateQuotationServiceDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Called only for costs whose id is above zero.
        /// </summary>
        private void UpdateQuotationCostDAL(QuotationCost cost)
        {
            try
            {
                QuotationCostDAL dalQuotationCost = new QuotationCostDAL();
                dalQuotationCost.Map = mapper;

                dalQuotationCost.Update(cost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationCostDAL; Method:UpdateQuotationCostDAL;\n" + ex.Message);
            }
        }
        #endregion

        #region Delete DAL
        private void PhysicalDeleteQuotationServiceDAL(int idQuotationService)
        {
            try
            {
                QuotationServiceDAL dalQuotationService = new QuotationServiceDAL();
                dalQuotationService.Map = mapper;

                dalQuotationService.PhysicalDelete(idQuotationService);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationServiceDAL; Method:PhysicalDeleteQuotationServiceDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Used by Update for the costs the cleanup query returns and by Delete for every loaded
        /// cost, before the service row itself is removed.
        /// </summary>
        private void PhysicalDeleteQuotationCostDAL(int idQuotationCost)
        {
            try
            {
                QuotationCostDAL dalQuotationCost = new QuotationCostDAL();
                dalQuotationCost.Map = mapper;

                dalQuotationCost.PhysicalDelete(idQuotationCost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationServiceBLL.cs; Class:QuotationCostDAL; Method:PhysicalDeleteQuotationCostDAL;\n" + ex.Message);
            }
        }
        #endregion
    }
}
