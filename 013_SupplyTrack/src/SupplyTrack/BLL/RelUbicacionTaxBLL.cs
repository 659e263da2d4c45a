/*
 * Business-layer class for RelUbicacionTax that overrides Insert so that a location keeps at most
 * one default row. The insert and any clearing of other defaults run in one transaction on the
 * shared mapper. Private helpers each build a DAL bound to that mapper, and any DAL failure is
 * re-thrown as a plain Exception that carries tier and method text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class RelUbicacionTaxBLL : GenericBLL<RelUbicacionTax, RelUbicacionTaxDAL, int, RelUbicacionTax>
    {
        public RelUbicacionTaxBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// If the new row is flagged Default, every existing row for the same IdUbicacion is set
        /// back to non-default first, then the row is inserted, all under one transaction. The
        /// result is always 0. A null Default makes .Value throw, and that error is wrapped like
        /// any other unexpected error.
        /// </summary>
        public override int Insert(RelUbicacionTax relUbicacionTax)
        {
            try
            {
                mapper.BeginTransaction();
                
                // Only IdUbicacion is set on the finder, so the select returns all rows of that
                // location, including the current default.
                RelUbicacionTax finder = new RelUbicacionTax();
                finder.IdUbicacion = relUbicacionTax.IdUbicacion;
                if (relUbicacionTax.Default.Value)
                {
                    IList<RelUbicacionTax> list = SelectRelUbicacionTax(finder);
                    foreach (RelUbicacionTax item in list)
                    {
                        item.Default = false;
                        UpdateRelUbicacionTax(item);
                    }
                }
                InsertRelUbicacionTax(relUbicacionTax);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException)
            {
                // The helpers re-throw plain Exceptions, which are not SupplyTrackException, so
                // DAL errors reach the second catch and are wrapped there.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return 0;
        }
        /// <summary>
        /// Assigning mapper to each new DAL is what keeps the select, update and insert inside the
        /// transaction opened in Insert.
        /// </summary>
        private void InsertRelUbicacionTax(RelUbicacionTax obj)
        {
            try
            {
                RelUbicacionTaxDAL dal = new RelUbicacionTaxDAL();
                dal.Map = mapper;
                dal.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelUbicacionTaxBLL.cs; Class:RelUbicacionTaxDAL; Method:Insert;\n" + ex.Message);
            }

        }
        private void UpdateRelUbicacionTax(RelUbicacionTax obj)
        {
            try
            {
                RelUbicacionTaxDAL dal = new RelUbicacionTaxDAL();
                dal.Map = mapper;
                dal.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelUbicacionTaxBLL.cs; Class:RelUbicacionTaxDAL; Method:Update;\n" + ex.Message);
            }
        }
        private IList<RelUbicacionTax> SelectRelUbicacionTax(RelUbicacionTax finder)
        {
            try
            {
                RelUbicacionTaxDAL dal = new RelUbicacionTaxDAL();
                dal.Map = mapper;
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RelUbicacionTaxBLL.cs; Class:RelUbicacionTaxDAL; Method:Select;\n" + ex.Message);
            }
        }
    }
}
