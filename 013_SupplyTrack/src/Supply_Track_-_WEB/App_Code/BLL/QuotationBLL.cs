/*
 * Business rules for quotations and the services and costs nested under them. Each public data
 * method opens a transaction on the shared mapper, calls private helpers that load or save a
 * quotation with its children, and commits only when every step succeeds. The helpers reach the
 * database through wrappers that build a fresh DAL object per call and hand it this class's
 * mapper, so the statements share that transaction. On failure an open session is rolled back;
 * SupplyTrackException is rethrown and anything else becomes SupplyTrackUnhandledException
 * carrying the connection, login and request URL. Updates and deletes are refused when the
 * packing-list lookup for the quotation finds any entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.ComponentModel;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class QuotationBLL : GenericBLL<Quotation, QuotationDAL, int, QuotationFinder>
    {
        public QuotationBLL(LoginInfo info) : base(info)
        {

        }

        #region QUOTATION
        /// <summary>
        /// Loads one quotation with its services and their costs, then, when it has a logistic
        /// route, that route's via entries; an unknown id returns null and the transaction is still
        /// committed.
        /// </summary>
        public override Quotation Select(int idQuotation)
        {
            Quotation q = null;
            try
            {
                mapper.BeginTransaction();

                q = SelectQuotation(idQuotation);

                // A route id of zero or less is treated as no route, so the via lookup is skipped
                // and LstLogisticRouteVia is not assigned.
                if (q != null && q.IdLogisticRoute > 0)
                {
                    LogisticRouteViaFinder finderLR = new LogisticRouteViaFinder();
                    finderLR.IdLogisticRoute = q.IdLogisticRoute;
                    q.LstLogisticRouteVia = SelectLogisticRouteViaDAL(finderLR);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                // Rollback is only attempted while a mapper session is open; the
                // SupplyTrackException is then rethrown to the caller unchanged.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); 
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();     
                // Any other failure, including the plain Exception every DAL wrapper below throws,
                // is wrapped with the connection, the login and the current request URL, so this
                // path needs a live HttpContext.
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return q;
        }

        /// <summary>
        /// Returns the quotations matching the finder, each filled with services and costs, plus
        /// the via list of its logistic route read in the current Culture when it has one.
        /// </summary>
        public override IList<Quotation> Select(QuotationFinder finder)
        {
            try
            {
                mapper.BeginTransaction();

                IList<Quotation> lstQuotations = SelectQuotation(finder);

                #region Select LogisticRouteVia
                LogisticRouteViaFinder finderLR;
                // One via query runs per quotation with a route; quotations whose IdLogisticRoute
                // is zero or less are returned without a via list.
                foreach (Quotation q in lstQuotations)
                {
                    if (q.IdLogisticRoute > 0)
                    {
                        finderLR = new LogisticRouteViaFinder();
                        finderLR.Culture = Culture;
                        finderLR.IdLogisticRoute = q.IdLogisticRoute;
                        q.LstLogisticRouteVia = SelectLogisticRouteViaDAL(finderLR);
                    }
                }
                #endregion Select LogisticRouteVia

                mapper.CommitTransaction();

                return lstQuotations;
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); 
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();     
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Inserts the quotation and then its services with their costs in one transaction and
        /// returns the new quotation id; a failure on any child rolls back the parent row as well,
        /// although ids already written onto the in-memory objects stay set.
        /// </summary>
        public override int Insert(Quotation quotation)
        {
            try
            {
                mapper.BeginTransaction();

                #region Insert Quotation;
                // The parent goes first because its generated id is the IdQuotation stamped on
                // every service below.
                quotation.IdQuotation = InsertQuotationDAL(quotation);
                #endregion Insert Quotation;

                #region Insert QuotationService;
                // An empty LstServices inserts only the quotation, while a null one throws and
                // rolls everything back; each service's costs are inserted by
                // InsertQuotationService.
                foreach (QuotationService service in quotation.LstServices)
                {
                    service.IdQuotation = quotation.IdQuotation;                    
                    service.IdQuotationService = InsertQuotationService(service);
                }
                #endregion Insert QuotationService;

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); 
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();     
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return quotation.IdQuotation;
        }

        /// <summary>
        /// Saves the quotation row, inserts the new services, then removes stored services missing
        /// from the submitted list; services that already have an id are kept without being
        /// rewritten, and their costs are not touched here.
        /// </summary>
        public override void Update(Quotation quotation)
        {
            try
            {
                mapper.BeginTransaction();

                // The packing-list check runs inside the transaction before any write, so a
                // blocked quotation fails with validation code 1BLL226 and nothing is changed.
                if (!CanUpdate(quotation.IdQuotation)) 
                    throw new SupplyTrackValidationException("1BLL226");


                #region Update Quotation
                UpdateQuotationDAL(quotation);
                #endregion Update Quotation

                #region Update QuotationService
                string lstIds = string.Empty;
                QuotationService service;
                QuotationServiceFinder finderOut;
                IList<QuotationService> lstServicesOut;

                // Walks the submitted services, giving each new one (id zero or less) a row with
                // its costs, and collecting the id of every service to keep.
                foreach (QuotationService s in quotation.LstServices)
                {
                    service = s;

                    if (service.IdQuotationService <= 0)
                    {
                        service.IdQuotation = quotation.IdQuotation;
                        service.IdQuotationService = InsertQuotationService(service);
                    }
                    // For submitted services with ids 5, 0 and 7, where the 0 is inserted as 9,
                    // this builds "5,9,7," and the next line drops the final comma to give
                    // "5,9,7".
                    lstIds += service.IdQuotationService.ToString() + ",";
                }
                if (lstIds.EndsWith(",")) lstIds = lstIds.Remove(lstIds.Length - 1, 1);

                finderOut = new QuotationServiceFinder();
                finderOut.LstQuotationService = lstIds;
                finderOut.Culture = Culture;
                finderOut.IdQuotation = quotation.IdQuotation;
                // The kept ids and the quotation id go to the service select, and every row it
                // returns is physically deleted next, so the mapped statement has to leave out the
                // listed ids or kept services would be removed too.
                lstServicesOut = SelectQuotationServiceDAL(finderOut);

                // Deletion is by id only; a failure here rolls back the earlier inserts and the
                // quotation update.
                foreach (QuotationService s in lstServicesOut)
                {
                    service = s;
                    PhysicalDeleteQuotationServiceDAL(service.IdQuotationService);
                }
                #endregion Update QuotationService

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); 
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();     
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Removes the costs of each stored service and then the quotation row, refusing when a
        /// packing list is found; the attribute marks this as the default delete method for
        /// data-bound controls such as ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public void Delete(int idQuotation)
        {
            try
            {
                mapper.BeginTransaction();

                // Checked before anything is loaded, so a blocked quotation fails with 1BLL227 and
                // nothing is deleted.
                if (!CanUpdate(idQuotation)) throw new SupplyTrackValidationException("1BLL227");

                // The quotation is loaded with its services so their costs can be removed before
                // the parent row; an unknown id deletes nothing and the transaction still commits.
                Quotation quotation = SelectQuotation(idQuotation);

                if (quotation != null)
                {
                    #region Delete QuotationServices
                    // DeleteQuotationService re-reads each service's costs from the database
                    // instead of relying on the loaded list.
                    foreach (QuotationService s in quotation.LstServices)
                    {
                        DeleteQuotationService(s);
                    }
                    #endregion Delete QuotationServices

                    #region Delete Quotation
                    PhysicalDeleteQuotationDAL(idQuotation);
                    #endregion Delete Quotation
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); 
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();     
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #region AUX
        /// <summary>
        /// Returns true only when the packing-list lookup for this quotation id comes back empty;
        /// one match gives Count 1 and a false result. Lookup failures are rethrown as a plain
        /// Exception with a location prefix, which the public methods then wrap.
        /// </summary>
        private bool CanUpdate(int idQuotation)
        {
            try
            {
                PackingListFinder finder = new PackingListFinder();
                finder.IdQuotation = idQuotation;
                finder.Culture = culture;
                IList<PackingList> lstPL = SelectPackingListDAL(finder);

                return lstPL.Count == 0;
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:BLL; Location:QuotationBLL.cs; Method:CanUpdate;\n"
                    + exc.Message); 
            }
        }

        /// <summary>
        /// Loads one quotation and, if found, its services with their costs, returning null for an
        /// unknown id; unlike the other helpers it rolls back the open transaction itself before
        /// rethrowing.
        /// </summary>
        private Quotation SelectQuotation(int idQuotation)
        {           
            Quotation q = null;            
            try
            {
                q = SelectQuotationDAL(idQuotation);

                if (q != null)
                {
                    #region Select Service;
                    QuotationServiceFinder finderService = new QuotationServiceFinder();
                    finderService.IdQuotation = q.IdQuotation;
                    finderService.Culture = culture;
                    q.LstServices = SelectQuotationService(finderService);
                    #endregion Select Service;
                }
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); 
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();     
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return q;
        }

        /// <summary>
        /// List form of the load: one service query per quotation and, inside
        /// SelectQuotationService, one cost query per service, so 10 quotations with 3 services
        /// each take 1 + 10 + 30 queries. Rollback is left to the caller.
        /// </summary>
        private IList<Quotation> SelectQuotation(QuotationFinder finder)
        {
            try
            {
                IList<Quotation> lstQuotations = SelectQuotationDAL(finder);

                QuotationServiceFinder finderService;
                foreach (Quotation q in lstQuotations)
                {
                    #region Select Service;
                    finderService = new QuotationServiceFinder();
                    finderService.IdQuotation = q.IdQuotation;
                    finderService.Culture = culture;
                    q.LstServices = SelectQuotationService(finderService);
                    #endregion Select Service;
                }
                return lstQuotations;
            }
            catch (SupplyTrackException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reads the services matching the finder and fills each one's LstQuotationCosts, looking
        /// costs up by the service id passed as the relation finder's SecondaryId.
        /// </summary>
        private IList<QuotationService> SelectQuotationService(QuotationServiceFinder finder)
        {
            try
            {
                IList<QuotationService> lstServices = SelectQuotationServiceDAL(finder);

                RelFinder relFinder;
                foreach (QuotationService service in lstServices)
                {
                    #region Select Cost;
                    relFinder = new RelFinder();
                    relFinder.SecondaryId = service.IdQuotationService;
                    relFinder.Culture = culture;
                    service.LstQuotationCosts = SelectQuotationCostDAL(relFinder);
                    #endregion Select Cost;
                }
                return lstServices;
            }
            catch (SupplyTrackException e) 
            { 
                throw e; 
            }
            catch (Exception e)             
            { 
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri); 
            }
        }

        /// <summary>
        /// Inserts a service and then its costs, stamping each cost with the new service id before
        /// its insert, and returns that id; both callers set IdQuotation beforehand and own the
        /// transaction, and a null LstQuotationCosts throws.
        /// </summary>
        private int InsertQuotationService(QuotationService service)
        {
            try
            {
                #region Insert QuotationService;
                service.IdQuotationService = InsertQuotationServiceDAL(service);

                foreach (QuotationCost cost in service.LstQuotationCosts)
                {
                    cost.IdQuotationService = service.IdQuotationService;
                    cost.IdQuotationCost = InsertQuotationCostDAL(cost);
                }
                #endregion Insert QuotationService;
            }
            catch (SupplyTrackException e) 
            { 
                throw e; 
            }
            catch (Exception e)             
            { 
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return service.IdQuotationService;
        }

        /// <summary>
        /// Brings a service's stored costs in line with its list: costs with a positive id are
        /// updated, the rest are inserted under this service, and stored costs returned by the
        /// select for the kept ids are physically deleted.
        /// </summary>
        private void UpdateQuotationService(QuotationService service)
        {
            try
            {
                #region Update Cost
                string lstIds = string.Empty;
                QuotationCost cost;
                RelFinder finderOut;
                IList<QuotationCost> lstCostsOut;

                foreach (QuotationCost c in service.LstQuotationCosts)
                {
                    cost = c;
                    if (cost.IdQuotationCost > 0) UpdateQuotationCostDAL(cost);
                    else
                    {
                        cost.IdQuotationService = service.IdQuotationService;
                        cost.IdQuotationCost = InsertQuotationCostDAL(cost);
                    }
                    lstIds += cost.IdQuotationCost.ToString() + ",";
                }
                // As with services in Update, costs with ids 3, 0 and 8, where the 0 is inserted
                // as 11, give "3,11,8" once the trailing comma is dropped.
                if (lstIds.EndsWith(",")) lstIds = lstIds.Remove(lstIds.Length - 1, 1);

                finderOut = new RelFinder();
                finderOut.LstIds = lstIds;
                finderOut.SecondaryId = service.IdQuotationService;
                finderOut.Culture = Culture;
                // Every cost this returns for the service is deleted, so the statement must
                // exclude the ids in LstIds for the saved costs to survive.
                lstCostsOut = SelectQuotationCostDAL(finderOut);
                foreach (QuotationCost c in lstCostsOut)
                {
                    cost = c;
                    PhysicalDeleteQuotationCostDAL(cost.IdQuotationCost);
                }
                #endregion Update Cost
            }
            catch (SupplyTrackException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Physically deletes every stored cost of the service; the costs are first re-read from
        /// the database and replace the in-memory list, so the deletion follows what is stored
        /// rather than what was submitted.
        /// </summary>
        private void DeleteQuotationService(QuotationService service)
        {
            try
            {
                #region Delete QuotationCost ;
                RelFinder finder = new RelFinder();
                finder.SecondaryId = service.IdQuotationService;
                finder.Culture = culture;
                service.LstQuotationCosts = SelectQuotationCostDAL(finder);
                foreach (QuotationCost cost in service.LstQuotationCosts) PhysicalDeleteQuotationCostDAL(cost.IdQuotationCost);
                #endregion Delete QuotationCost;
            }
            catch (SupplyTrackException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion AUX        
        #endregion QUOTATION

        #region DAL
        #region SELECT
        #region Quotation
        /// <summary>
        /// Each wrapper below builds its own DAL object and assigns this class's mapper to Map so
        /// the call shares the transaction the public method opened; errors come back as a plain
        /// Exception whose message names the tier, class and method followed by the original
        /// message, which the public methods turn into SupplyTrackUnhandledException.
        /// </summary>
        private Quotation SelectQuotationDAL(int idQuotation)
        {
            QuotationDAL dalQuotation = new QuotationDAL();
            dalQuotation.Map = mapper;
            try
            {
                return dalQuotation.Select(idQuotation);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationDAL; Method:SelectQuotationDAL;\n" 
                    + exc.Message);
            }
        }
        /// <summary>
        /// Finder form of the quotation read, used by the list Select through SelectQuotation.
        /// </summary>
        private IList<Quotation> SelectQuotationDAL(QuotationFinder finder)
        {
            QuotationDAL dal = new QuotationDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationDAL; Method:SelectQuotationDAL;\n"
                    + exc.Message);
            }
        }
        #endregion Quotation
        #region QuotationService
        /// <summary>
        /// Used both to load a quotation's services and, in Update, to find the stored services
        /// that are then deleted.
        /// </summary>
        private IList<QuotationService> SelectQuotationServiceDAL(QuotationServiceFinder finder)
        {
            QuotationServiceDAL dal = new QuotationServiceDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationServiceDAL; Method:SelectQuotationServiceDAL;\n"
                    + exc.Message);
            }
        }
        #endregion QuotationService
        #region QuotationCost
        /// <summary>
        /// Used to load a service's costs, to find the costs to drop in UpdateQuotationService, and
        /// before deleting all of a service's costs.
        /// </summary>
        private IList<QuotationCost> SelectQuotationCostDAL(RelFinder finder)
        {
            QuotationCostDAL dal = new QuotationCostDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationCostDAL; Method:SelectQuotationCostDAL;\n"
                    + exc.Message);
            }
        }
        #endregion QuotationCost

        #region Aux
        /// <summary>
        /// Feeds CanUpdate, which only looks at how many packing lists come back.
        /// </summary>
        private IList<PackingList> SelectPackingListDAL(PackingListFinder finder)
        {
            PackingListDAL dal = new PackingListDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:PackingListDAL; Method:SelectPackingListDAL;\n"
                    + exc.Message);
            }
        }

        /// <summary>
        /// Reads the via entries of a logistic route for both Select overloads.
        /// </summary>
        private IList<LogisticRouteVia> SelectLogisticRouteViaDAL(LogisticRouteViaFinder finder)
        {
            LogisticRouteViaDAL dal = new LogisticRouteViaDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:LogisticRouteViaDAL; Method:SelectLogisticRouteViaDAL;\n"
                    + exc.Message);
            }
        }
        #endregion Aux
        #endregion SELECT
        #region INSERT
        #region Quotation
        /// <summary>
        /// Writes the generated id onto the quotation as well as returning it; if the insert
        /// throws, the id on the object is left as it was.
        /// </summary>
        private int InsertQuotationDAL(Quotation quotation)
        {
            QuotationDAL dal = new QuotationDAL();
            dal.Map = mapper;
            try
            {
                quotation.IdQuotation = dal.Insert(quotation);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationDAL; Method:InsertQuotationDAL;\n"
                    + exc.Message);
            }
            return quotation.IdQuotation;
        }
        #endregion Quotation
        #region QuotationService
        /// <summary>
        /// Same pattern for a service: the new id is set on the object and also returned.
        /// </summary>
        private int InsertQuotationServiceDAL(QuotationService service)
        {
            QuotationServiceDAL dal = new QuotationServiceDAL();
            dal.Map = mapper;
            try
            {
                service.IdQuotationService = dal.Insert(service);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationServiceDAL; Method:InsertQuotationServiceDAL;\n"
                    + exc.Message);
            }
            return service.IdQuotationService;
        }
        #endregion QuotationService
        #region QuotationCost
        /// <summary>
        /// Same pattern for a cost; InsertQuotationService and UpdateQuotationService both store
        /// the returned id on the cost.
        /// </summary>
        private int InsertQuotationCostDAL(QuotationCost cost)
        {
            QuotationCostDAL dal = new QuotationCostDAL();
            dal.Map = mapper;
            try
            {
                cost.IdQuotationCost = dal.Insert(cost);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationCostDAL; Method:InsertQuotationCostDAL;\n"
                    + exc.Message);
            }
            return cost.IdQuotationCost;
        }
        #endregion QuotationCost
        #endregion INSERT
        #region UPDATE
        #region Quotation
        /// <summary>
        /// Rewrites the quotation row only; services and costs are handled separately by Update.
        /// </summary>
        private void UpdateQuotationDAL(Quotation quotation)
        {
            QuotationDAL dal = new QuotationDAL();
            dal.Map = mapper;
            try
            {
                dal.Update(quotation);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationDAL; Method:UpdateQuotationDAL;\n"
                    + exc.Message);
            }
        }
        #endregion Quotation
        #region QuotationService
        private void UpdateQuotationServiceDAL(QuotationService service)
        {
            QuotationServiceDAL dal = new QuotationServiceDAL();
            dal.Map = mapper;
            try
            {
                dal.Update(service);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationServiceDAL; Method:UpdateQuotationServiceDAL;\n"
                    + exc.Message);
            }
        }
        #endregion QuotationService
        #region QuotationCost
        /// <summary>
        /// Called from UpdateQuotationService for costs that already have an id.
        /// </summary>
        private void UpdateQuotationCostDAL(QuotationCost cost)
        {
            QuotationCostDAL dal = new QuotationCostDAL();
            dal.Map = mapper;
            try
            {
                dal.Update(cost);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationCostDAL; Method:UpdateQuotationCostDAL;\n"
                    + exc.Message);
            }
        }
        #endregion QuotationCost
        #endregion UPDATE
        #region DELETE
        #region PhysicalDelete
        #region Quotation
        /// <summary>
        /// Removes the quotation row by id; Delete calls it only after deleting the costs of the
        /// quotation's services.
        /// </summary>
        private void PhysicalDeleteQuotationDAL(int idQuotation)
        {
            QuotationDAL dal = new QuotationDAL();
            dal.Map = mapper;
            try
            {
                dal.PhysicalDelete(idQuotation);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationDAL; Method:PhysicalDeleteQuotationDAL;\n"
                    + exc.Message);
            }
        }
        #endregion Quotation
        #region QuotationService
        /// <summary>
        /// Called from Update for each stored service the select returns as not kept.
        /// </summary>
        private void PhysicalDeleteQuotationServiceDAL(int idQuotationService)
        {
            QuotationServiceDAL dal = new QuotationServiceDAL();
            dal.Map = mapper;
            try
            {
                dal.PhysicalDelete(idQuotationService);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationServiceDAL; Method:PhysicalDeleteQuotationServiceDAL;\n"
                    + exc.Message);
            }
        }
        #endregion QuotationService
        #region QuotationCost
        /// <summary>
        /// Called for each cost dropped in UpdateQuotationService and for every stored cost in
        /// DeleteQuotationService.
        /// </summary>
        private void PhysicalDeleteQuotationCostDAL(int idQuotationCost)
        {
            QuotationCostDAL dal = new QuotationCostDAL();
            dal.Map = mapper;
            try
            {
                dal.PhysicalDelete(idQuotationCost);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:QuotationBLL.cs; Class:QuotationCostDAL; Method:PhysicalDeleteQuotationCostDAL;\n"
                    + exc.Message);
            }
        }
        #endregion QuotationCost
        #endregion PhysicalDelete
        #endregion DELETE
        #endregion DAL
    }
}
