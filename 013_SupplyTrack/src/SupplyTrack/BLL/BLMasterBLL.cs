/*
 * Business logic for master bills of lading. Insert and Update run inside a transaction on the
 * inherited mapper and check that a chosen logistic route uses the same transport type as the
 * record. Both turn SQL error 2601 into validation error "BLL234". Most reads attach each master's
 * transport documents to LstBL with one extra lookup per record. Application exceptions pass
 * through unchanged, and other exceptions are wrapped with the connection, login and request URL,
 * which needs a current HTTP request.
 */
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
namespace SupplyTrack.BLL
{
    public class BLMasterBLL : GenericBLL<BLMaster, BLMasterDAL, int, BLMasterFinder>
    {
        public BLMasterBLL(LoginInfo info) :
            base(info)
        {

        }

        /// <summary>
        /// Stamps the record with the company id held by this instance before delegating to the
        /// two-argument overload.
        /// </summary>
        public override Int32 Insert(BLMaster blMaster)
        {
            return Insert(blMaster, idCompany);
        }

        /// <summary>
        /// Validation and insert share one transaction. The new id is written back into
        /// blMaster.IdBLMaster and returned.
        /// </summary>
        public Int32 Insert(BLMaster blMaster, Int32 IdCompany)
        {
            try
            {
                mapper.BeginTransaction();

                BLMasterDAL blMasterDal = new BLMasterDAL();
                // Giving the DAL the mapper makes its insert run inside the transaction just
                // opened, so a rollback undoes it.
                blMasterDal.Map = mapper;

                // Overwrites any IdCompany the caller already set. The route check below runs only
                // when both route and transport ids are above zero.
                blMaster.IdCompany = IdCompany;

                //Validation to avoid registering a BL whose Logistic Route is not funding for the selected type of transport (Input: BL Maestro [Maestro Guia BL] from IHM)
                if (blMaster.IdLogisticRoute > 0 && blMaster.IdTransportType > 0)
                    ValidateLogisticRoute(blMaster.IdLogisticRoute, blMaster.IdTransportType);

                try
                {
                    blMaster.IdBLMaster = blMasterDal.Insert(blMaster);
                }
                catch (SqlException ex)
                {
                    // 2601 is SQL Server's duplicate-key error for a unique index; it is reported
                    // as the validation code instead of a raw SQL failure.
                    if (ex.Number == 2601)
                    {
                        throw new SupplyTrackValidationException("BLL234");
                    }
                    // Any other SQL error reaches the outer general catch, which rolls back and
                    // wraps it.
                    throw ex;
                }

                mapper.CommitTransaction();

                return blMaster.IdBLMaster;
            }
            catch (SupplyTrackException ex)
            {
                // Rolls back before rethrowing, so a failed route check or duplicate key leaves no
                // partial insert.
                mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                // HttpContext.Current must hold a request here, otherwise building the wrapper
                // itself fails.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Loads the route through the caller's mapper, so the read joins any open transaction. It
        /// does not roll back on failure; the calling Insert or Update does that.
        /// </summary>
        public void ValidateLogisticRoute(int idLogisticRoute, int idTransportType)
        {
            try
            {
                RutaLogisticaDAL rlDAL = new RutaLogisticaDAL();
                rlDAL.Map = mapper;

                RutaLogistica rl = new RutaLogistica();

                rl = rlDAL.Select(idLogisticRoute);

                // Example: a route with transport type 2 and a BL with type 3 throw "BLL236";
                // equal types pass silently.
                if (!(rl.IdTipoTransporte == idTransportType))
                {
                    throw new SupplyTrackValidationException("BLL236"); // Type of transport of BL is different of selected from Logistic Route
                }
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }



        /// <summary>
        /// Same flow as Insert, but it leaves IdCompany untouched and returns nothing.
        /// </summary>
        public override void Update(BLMaster blMaster)
        {
            try
            {
                mapper.BeginTransaction();

                BLMasterDAL blMasterDal = new BLMasterDAL();
                blMasterDal.Map = mapper;

                //Validation to avoid registering a BL whose Logistic Route is not funding for the selected type of transport (Input: BL Maestro [Maestro Guia BL] from IHM)
                if (blMaster.IdLogisticRoute > 0 && blMaster.IdTransportType > 0)
                    ValidateLogisticRoute(blMaster.IdLogisticRoute, blMaster.IdTransportType);

                try
                {
                    blMasterDal.Update(blMaster);
                }
                catch (SqlException ex)
                {
                    if (ex.Number == 2601)
                    {
                        throw new SupplyTrackValidationException("BLL234");
                    }
                    throw ex;
                }

                mapper.CommitTransaction();

            }
            catch (SupplyTrackException ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public override IList<BLMaster> Select(BLMasterFinder blMasterFinder)
        {
            // Each returned master triggers one more query in SelectBLMaster, so N results cost
            // N+1 lookups.
            IList<BLMaster> res = base.Select(blMasterFinder);

            foreach (BLMaster item in res)
            {
                item.LstBL = SelectBLMaster(item.IdBLMaster);
            }

            return res;
        }
        public override BLMaster Select(int id)
        {
            BLMaster res = new BLMaster();

            // The empty object created above is replaced by the base lookup's result before its
            // documents are attached.
            res = base.Select(id);

            res.LstBL = SelectBLMaster(res.IdBLMaster);

            return res;
        }

        /// <summary>
        /// Fetches the transport documents linked to one master by passing a finder that sets only
        /// IdBLMaster.
        /// </summary>
        private IList<DocumentoTransporte> SelectBLMaster(int idBLMaster)
        {
            DocumentoTransporteDAL documentoTransporteDal = new DocumentoTransporteDAL();

            IList<DocumentoTransporte> res = new List<DocumentoTransporte>();

            DocumentoTransporteFinder finder = new DocumentoTransporteFinder();

            finder.IdBLMaster = idBLMaster;

            try
            {
                res = documentoTransporteDal.SelectBLMaster(finder);
            }
            catch (Exception ex)
            {
                // On a failed read it rolls back the mapper's transaction before rethrowing, which
                // also undoes any work a caller had open.
                mapper.RollBackTransaction();
                throw ex;
            }

            return res;
        }

        /// <summary>
        /// Opens no transaction of its own; the write runs on the mapper, so the caller decides
        /// when to commit.
        /// </summary>
        public void InsertRelBLMaster(BLMaster obj)
        {
            BLMasterDAL _dal = new BLMasterDAL();
            _dal.Map = mapper;

            try
            {
                _dal.InsertRelBLMaster(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Search variant that fills LstBL for every hit, the same way as Select does.
        /// </summary>
        public IList<BLMaster> SelectBLMasterForSearch(BLMasterFinder finder)
        {
            var dal = new BLMasterDAL();
            dal.Map = mapper;
            try
            {
                var res = dal.SelectBLMasterForSearch(finder);

                foreach (var item in res)
                {
                    item.LstBL = SelectBLMaster(item.IdBLMaster);
                }

                return res;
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
        /// Like the search read, each returned record gets its LstBL filled by a separate lookup.
        /// </summary>
        public IList<BLMaster> SelectBLHouse_V2(BLMasterFinder obj)
        {
            BLMasterDAL blMasterDal = new BLMasterDAL();
            blMasterDal.Map = mapper;

            try
            {
                IList<BLMaster> res = blMasterDal.SelectBLHouse_V2(obj);

                foreach (var item in res)
                {
                    item.LstBL = SelectBLMaster(item.IdBLMaster);
                }

                return res;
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
        /// Opens no transaction of its own, and exceptions propagate without the unhandled wrapper.
        /// </summary>
        public void DeleteLinkWithBLHouse(int idBLMaster)
        {
            BLMasterDAL _dal = new BLMasterDAL();
            _dal.Map = mapper;

            try
            {
                _dal.DeleteLinkWithBLHouse(idBLMaster);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the other list reads, it returns rows without filling LstBL.
        /// </summary>
        public IList<BLMaster> SelectRelBLMaster(BLMaster param)
        {
            BLMasterDAL blMasterDal = new BLMasterDAL();
            blMasterDal.Map = mapper;

            try
            {
                IList<BLMaster> res = blMasterDal.SelectRelBLMaster(param);

                return res;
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
    }
}
