/*
 * Manages Tabulador records together with their CostoTabulador cost rows and CargoExtraTabulador
 * surcharge rows. Insert and CreateQuotations write a header through TabuladorDAL and then attach
 * each cost and surcharge to the new id. UpdateQuotationAndCosts updates or inserts each child
 * according to whether its Id is positive, then passes the kept ids to the DALs' physical delete.
 * Each public write runs in one transaction on the shared mapper and rolls it back on error, and
 * the helpers that call a DAL each build a new one on that same mapper. SelectTabuladorWithCost
 * fills each found header with its children, and SelectTabuladorPorPackingList resolves a packing
 * list's logistics route before searching.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Ionic.Zip;
using SupplyTrack.Utility;
using System.Data;
using System.Web.Services.Protocols;
using Renci.SshNet;

/// <summary>
/// Summary description for TabuladorBLL
/// </summary>
namespace SupplyTrack.BLL
{
    public class TabuladorBLL : GenericBLL<Tabulador, TabuladorDAL, Int32, TabuladorFinder>
    {
        public TabuladorBLL(LoginInfo info)
            : base(info)
        {
        }

        #region Quotation Methods

        /// <summary>
        /// Metodo que agrega todos los costos y cargos extras asociados a la nueva inserción.
        /// </summary>
        /// <param name="quotation"></param>
        /// <returns></returns>
        public override int Insert(Tabulador quotation)
        {
            // On failure every catch throws, so the value returned is always the one
            // InsertTabuladorDAL gave back.
            int idTabulador = -1;
            try
            {
                mapper.BeginTransaction();
                idTabulador = InsertTabuladorDAL(quotation);
                // A blank reference number, empty or only spaces, falls back to the new id: an
                // insert returning 37 leaves NumReferencia "37", which a second write stores in
                // the same transaction.
                if (quotation.NumReferencia.Trim() == string.Empty)
                {
                    quotation.NumReferencia = idTabulador.ToString();
                    UpdateTabuladorDAL(quotation);
                }
                // Children are inserted after the header so they can carry its new id; InsertCost
                // and InsertSurcharges overwrite any IdTabulador already set on them.
                InsertCost(idTabulador, quotation.Costos);
                InsertSurcharges(idTabulador, quotation.Surcharges);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);

            }
            return idTabulador;
        }


        /// <summary>
        /// Metodo que actualiza un registro de la tabla Tabulador
        /// </summary>
        /// <param name="quotation"></param>
        public void UpdateQuotationAndCosts(Tabulador quotation)
        {
            // Despite the names, oldIds collects every cost id kept by this call and newIds every
            // surcharge id, whether updated or newly inserted.
            string oldIds = string.Empty;
            string newIds = string.Empty;
            // The header's id is stamped on each child below, so children sent with another or no
            // IdTabulador end up under this one.
            int idTabulador = quotation.IdTabulador;

            try
            {
                mapper.BeginTransaction();
                // The header is written first; if it fails, no child is touched and the
                // transaction is rolled back.
                UpdateTabuladorDAL(quotation);

                // A positive Id is treated as an existing row and updated; Id zero or below is
                // handled by the insert loops further down.
                IEnumerable<CostoTabulador> oldCosts = quotation.Costos.Where(c => c.Id > 0);
                foreach (CostoTabulador cost in oldCosts)
                {
                    cost.IdTabulador = idTabulador;
                    UpdateCostoTabuladorDAL(cost);
                    oldIds += cost.Id + ",";
                }

                IEnumerable<CargoExtraTabulador> oldSurcharges = quotation.Surcharges.Where(s => s.Id > 0);
                foreach (CargoExtraTabulador sur in oldSurcharges)
                {
                    sur.IdTabulador = idTabulador;
                    UpdateCargoExtraTabuladorDAL(sur);
                    newIds += sur.Id + ",";
                }

                // New costs are inserted after the updates, and the returned ids are written back
                // into the objects, so the caller's list then holds the stored ids.
                IEnumerable<CostoTabulador> newCosts = quotation.Costos.Where(c => c.Id <= 0);
                foreach (CostoTabulador cost in newCosts)
                {
                    cost.IdTabulador = idTabulador;
                    cost.Id = InsertCostTabulador(cost);
                    oldIds += cost.Id + ",";
                }

                IEnumerable<CargoExtraTabulador> newSurcharges = quotation.Surcharges.Where(s => s.Id <= 0);
                foreach (CargoExtraTabulador sur in newSurcharges)
                {
                    sur.IdTabulador = idTabulador;
                    sur.Id = InsertSurchargeByQuotationDAL(sur);
                    newIds += sur.Id + ",";
                }

                // Trailing comma trimmed: an existing cost 5 plus a new cost stored as 12 gives
                // "5,12," and then "5,12"; with no costs the string stays empty.
                if (oldIds.EndsWith(",")) oldIds = oldIds.Remove(oldIds.Length - 1);
                // The delete gets only the tabulador id and the kept ids in LstIdsNotToDelete; it
                // runs after the inserts so the new ids are already in that list.
                PhysicalDeleteCostoTabuladorDAL(new CostoTabulador { IdTabulador = idTabulador, LstIdsNotToDelete = oldIds });

                if (newIds.EndsWith(",")) newIds = newIds.Remove(newIds.Length - 1);
                // Same step for surcharges, using the surcharge ids gathered in newIds.
                PhysicalDeleteCargoExtraTabuladorDAL(new CargoExtraTabulador { IdTabulador = idTabulador, LstIdsNotToDelete = newIds });

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Metodo que elimina los cargos extras de la tabla CargoExtraTabulador
        /// </summary>
        /// <param name="cargoExtraTabulador"></param>
        private void PhysicalDeleteCargoExtraTabuladorDAL(CargoExtraTabulador cargoExtraTabulador)
        {
            // No try here: errors reach the caller's catch unchanged and are wrapped there.
            CargoExtraTabuladorDAL dal = new CargoExtraTabuladorDAL();
            dal.Map = mapper;
            dal.PhysicalDelete(cargoExtraTabulador);
        }

        private void PhysicalDeleteCostoTabuladorDAL(CostoTabulador costoTabulador)
        {
            // Receives the object UpdateQuotationAndCosts builds with only IdTabulador and
            // LstIdsNotToDelete set.
            CostoTabuladorDAL dal = new CostoTabuladorDAL();
            dal.Map = mapper;
            dal.PhysicalDelete(costoTabulador);
        }

        private void UpdateCargoExtraTabuladorDAL(CargoExtraTabulador surcharge)
        {
            // Like the other bare helpers, lets any error propagate to the caller's catch.
            CargoExtraTabuladorDAL dal = new CargoExtraTabuladorDAL();
            dal.Map = mapper;
            dal.Update(surcharge);
        }
        /// <summary>
        /// Metodo que actualiza los costos de la tabla CostoTabulador
        /// </summary>
        /// <param name="cost"></param>
        private void UpdateCostoTabuladorDAL(CostoTabulador cost)
        {
            CostoTabuladorDAL dal = new CostoTabuladorDAL();
            dal.Map = mapper;
            dal.Update(cost);
        }

        /// <summary>
        /// Metodo que actualiza un registro de la tabla Tabulador
        /// </summary>
        /// <param name="quotation"></param>
        private void UpdateTabuladorDAL(Tabulador quotation)
        {
            // Used by Insert for the reference-number write and by UpdateQuotationAndCosts for the
            // header.
            TabuladorDAL dal = new TabuladorDAL();
            dal.Map = mapper;
            dal.Update(quotation);
        }

        #endregion

        #region Tabulador methods

        /// <summary>
        /// Metodo que agrega todos los costos y cargos extras asociados a la nueva inserción.
        /// </summary>
        /// <param name="lstQuotations"></param>
        public void CreateQuotations(IList<Tabulador> lstQuotations)
        {
            // All quotations share one transaction, so an error on any item rolls back the whole
            // list, including items already processed.
            try
            {
                mapper.BeginTransaction();
                int idQuotation;
                foreach (Tabulador quotation in lstQuotations)
                {
                    // The incoming IdTabulador is logically deleted and a new header inserted, so
                    // each saved quotation gets a fresh id and its children are attached to that
                    // id; unlike Insert, a blank NumReferencia is not replaced here.
                    LogicalDeleteTabuladorDAL(quotation.IdTabulador);
                    idQuotation = InsertTabuladorDAL(quotation);
                    InsertCost(idQuotation, quotation.Costos);
                    InsertSurcharges(idQuotation, quotation.Surcharges);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Metodo que elimina un registro de la tabla Tabulador
        /// </summary>
        /// <param name="idTabulador"></param>
        private void LogicalDeleteTabuladorDAL(int idTabulador)
        {
            try
            {
                TabuladorDAL dal = new TabuladorDAL();
                dal.Map = mapper;
                dal.LogicalDelete(idTabulador);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception, leaving rollback and wrapping to CreateQuotations.
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que consulta los registros de la tabla Tabulador
        /// </summary>
        /// <param name="tabuladorFinder"></param>
        /// <returns></returns>
        public IList<Tabulador> SelectTabuladorWithCost(TabuladorFinder tabuladorFinder)
        {
            // Replaced by Select's result; stays empty only if Select itself returns nothing.
            IList<Tabulador> returningList = new List<Tabulador>();

            try
            {
                // Select is the inherited search; each returned header then costs two more
                // queries, one for costs and one for surcharges.
                returningList = Select(tabuladorFinder);
                foreach (Tabulador quotation in returningList)
                {
                    quotation.Costos = SelectCostsByTabulador(quotation.IdTabulador);
                    quotation.Surcharges = SelectSurchargesByQuotation(quotation.IdTabulador);
                }
            }
            catch (SupplyTrackException ex)
            {
                // No transaction is begun here; the rollback runs only if the mapper already
                // reports a started session.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return returningList;
        }

        /// <summary>
        /// Metodo que agrega un registro a la tabla Tabulador
        /// </summary>
        /// <param name="tabulador"></param>
        /// <returns></returns>
        private int InsertTabuladorDAL(Tabulador tabulador)
        {
            TabuladorDAL dal = new TabuladorDAL();
            dal.Map = mapper;
            // Returns the id the DAL reports for the new header, which callers use as the parent
            // id for children.
            return dal.Insert(tabulador);
        }

        /// <summary>
        /// Metodo que agrega registros a la tabla CostoTabulador
        /// </summary>
        /// <param name="IdTabulador"></param>
        /// <param name="Costos"></param>
        private void InsertCost(int IdTabulador, IList<CostoTabulador> Costos)
        {
            try
            {
                // The ids returned by InsertCostTabulador are dropped here, unlike in
                // UpdateQuotationAndCosts, so these objects keep the Id they came with.
                foreach (CostoTabulador cost in Costos)
                {
                    cost.IdTabulador = IdTabulador;
                    InsertCostTabulador(cost);
                }
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception exc)
            {
                // The plain Exception thrown by InsertCostTabulador lands here and is wrapped as
                // SupplyTrackUnhandledException.
                throw new SupplyTrackUnhandledException(exc, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Metodo que agrega registros a la tabla CargoExtraTabulador
        /// </summary>
        /// <param name="idTabulador"></param>
        /// <param name="lstSurcharges"></param>
        private void InsertSurcharges(int idTabulador, IList<CargoExtraTabulador> lstSurcharges)
        {
            // Has no catch of its own, so errors pass straight to Insert or CreateQuotations.
            foreach (CargoExtraTabulador surcharge in lstSurcharges)
            {
                surcharge.IdTabulador = idTabulador;
                InsertSurchargeByQuotationDAL(surcharge);
            }
        }

        /// <summary>
        /// Metodo que agrega un registro a la tabla CargoExtraTabulador
        /// </summary>
        /// <param name="surcharge"></param>
        /// <returns></returns>
        private int InsertSurchargeByQuotationDAL(CargoExtraTabulador surcharge)
        {
            CargoExtraTabuladorDAL dal = new CargoExtraTabuladorDAL();
            dal.Map = mapper;
            return dal.Insert(surcharge);
        }

        /// <summary>
        /// Metodo que agrega un registro a la tabla CostoTabulador
        /// </summary>
        /// <param name="cost"></param>
        /// <returns></returns>
        private int InsertCostTabulador(CostoTabulador cost)
        {
            // The returned value is whatever dal.Insert gave, since a failed insert throws instead
            // of returning.
            int idInsert = -1;
            try
            {
                CostoTabuladorDAL dal = new CostoTabuladorDAL();
                dal.Map = mapper;
                idInsert = dal.Insert(cost);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:TabuladorBLL.cs; Class:CostoTabuladorDAL; Method:Insert;\n" + ex.Message);
            }
            return idInsert;
        }

        /// <summary>
        /// Metodo que consulta los registros de la tabla CostoTabulador
        /// </summary>
        /// <param name="idTabulador"></param>
        /// <returns></returns>
        private IList<CostoTabulador> SelectCostsByTabulador(int idTabulador)
        {
            try
            {
                CostoTabuladorDAL dal = new CostoTabuladorDAL();
                CostoTabuladorFinder finder = new CostoTabuladorFinder();
                // Only IdTabulador and Culture are set on the finder.
                finder.IdTabulador = idTabulador;
                finder.Culture = culture;
                dal.Map = mapper;
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:TabuladorBLL.cs; Class:CostoTabuladorDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Metodo que consulta los registros de la tabla CargoExtraTabulador
        /// </summary>
        /// <param name="idQuotation"></param>
        /// <returns></returns>
        private IList<CargoExtraTabulador> SelectSurchargesByQuotation(int idQuotation)
        {
            CargoExtraTabuladorDAL dal = new CargoExtraTabuladorDAL();
            CargoExtraFinder finder = new CargoExtraFinder();
            // Culture here comes from base.Culture, while SelectCostsByTabulador reads the culture
            // field.
            finder.Culture = base.Culture;
            finder.IdTabulador = idQuotation;
            dal.Map = mapper;
            return dal.Select(finder);
        }

        #endregion

        #region PackingList methods

        /// <summary>
        ///  Metodo que consulta la lista de cotizaciones asociadas un packinglist
        /// </summary>
        /// <param name="tabuladorFinder"></param>
        /// <returns></returns>
        public IList<Tabulador> SelectTabuladorPorPackingList(TabuladorFinder tabuladorFinder) 
        {
            IList<Tabulador> returningList = new List<Tabulador>();
            // Chain: packing list id to its IdBL, to the DocumentoTransporte, to IdRutaLogistica,
            // which replaces any route already on the caller's finder before the base search;
            // there is no try block, so helper errors arrive as their plain Exceptions and nothing
            // is rolled back.
            PackingList packingList = SelectPackingList(tabuladorFinder.IdPackingList);
            DocumentoTransporte documentoTransporte = SelectDocumentoTransporte(packingList.IdBL);
            tabuladorFinder.IdRutaLogistica = documentoTransporte.IdRutaLogistica;
            returningList = base.Select(tabuladorFinder);
            return returningList;
        }

        /// <summary>
        /// Metodo que consulta un PackingList
        /// </summary>
        /// <param name="idPackingList"></param>
        /// <returns></returns>
        public PackingList SelectPackingList(int idPackingList)
        {
            try
            {
                PackingListDAL dal = new PackingListDAL();
                dal.Map = mapper;
                // Also called by SelectTabuladorPorPackingList; a missing or failing lookup comes
                // back as a plain Exception with a location prefix.
                return dal.Select(idPackingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:TabuladorBLL.cs; Class:TabuladorDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Metodo que consulto DocumentoTransporte
        /// </summary>
        /// <param name="idBL"></param>
        /// <returns></returns>
        public DocumentoTransporte SelectDocumentoTransporte(int idBL)
        {
            try
            {
                DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
                dal.Map = mapper;
                // Looked up by the packing list's IdBL when called from
                // SelectTabuladorPorPackingList.
                return dal.Select(idBL);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:TabuladorBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }
        }



        #endregion

    }
}
