/*
 * Looks up tax records through a DAL that shares this BLL's mapper, optionally restricted by a
 * customer/supplier location pair. Select opens one transaction and picks a path. When both
 * location ids are set, it resolves the entity at each location and returns the supplier
 * location's taxes only if both entities share a country. Otherwise it passes the finder straight
 * to the DAL. On failure the transaction is rolled back if a session is open. SupplyTrack
 * exceptions are rethrown, and any other error is wrapped with request details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;


namespace SupplyTrack.BLL
{
    public class TaxBLL : GenericBLL<Tax, TaxDAL, int, TaxFinder>
    {
        public TaxBLL(LoginInfo info)
            : base(info) { }

        #region Selects

        /// <summary>
        /// Runs the whole selection in one mapper transaction, which is committed only if the
        /// chosen path completes.
        /// </summary>
        public override IList<Tax> Select(TaxFinder finder)
        {
            IList<Tax> lstTax;
            try
            {
                mapper.BeginTransaction();

                // -1 marks an unset location, and both must be set for the pair path; a finder
                // with only one of them set falls to the plain query with its filters untouched.
                if (finder.IdLocationCustomer != -1 && finder.IdLocationSupplier != -1) // We select the taxes for a given pair of commercial conditions locations
                    lstTax = SelectTaxesByLocations(finder);

                else // We select the taxes for a given location
                    lstTax = SelectTax(finder);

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
                // The wrapper records the connection, the login and the current request URL, so
                // this path needs a live HttpContext.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstTax;
        }

        /// <summary>
        /// Builds a fresh finder holding only the location id; there is no transaction or exception
        /// wrapping here, so DAL errors reach the caller unchanged.
        /// </summary>
        public IList<Tax> SelectLocationTaxs(int idLocation)
        {
            TaxFinder finder = new TaxFinder();
            IList<Tax> lstTax;
            TaxDAL tdal = new TaxDAL();
            tdal.Map = this.mapper;

            finder.IdLocation = idLocation;

            lstTax = tdal.Select(finder);
            
            return lstTax;
        }

        /// <summary>
        /// Has no transaction or exception wrapping; whether a missing rate yields null or an error
        /// depends on the DAL's rate query.
        /// </summary>
        public Tax SelectTaxByRate(decimal Rate)
        {
            TaxDAL dal = new TaxDAL();
            dal.Map = mapper;
            TaxFinder f = new TaxFinder();
            f.Rate = Rate;
            return dal.SelectTaxByRate(f);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Selects the list of taxes corresponding to the specified finder
        /// </summary>
        /// <param name="finder">Finder object</param>
        /// <returns>The list of taxes corresponding to the specified finder</returns>
        private IList<Tax> SelectTax(TaxFinder finder)
        {
            try
            {
                return SelectTaxDAL(finder);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Selects the list of taxes corresponding to the specified finder and commercial conditions locations
        /// </summary>
        /// <param name="finder">Finder object</param>
        /// <returns>The list of taxes corresponding to the specified finder and commercial conditions locations</returns>
        private IList<Tax> SelectTaxesByLocations(TaxFinder finder)
        {
            // Starts empty so that locations in different countries return an empty list rather
            // than null.
            IList<Tax> lstTax = new List<Tax>();
            try
            {
                // One finder is reused for both lookups, with only its destination location
                // changed between them.
                EntidadFinder rff = new EntidadFinder();

                rff.IdDestinationLocation = finder.IdLocationCustomer;
                IList<Entidad> lstEntityC = SelectEntityDAL(rff);
                // A customer location with no entity stops the selection with this validation
                // code.
                if (lstEntityC.Count == 0) throw new SupplyTrackValidationException("1BLL228");
                
                rff.IdDestinationLocation = finder.IdLocationSupplier;
                IList<Entidad> lstEntityS = SelectEntityDAL(rff);                
                if (lstEntityS.Count == 0) throw new SupplyTrackValidationException("1BLL229");

                 // The commercial trade must be in the same country.
                if (lstEntityC[0].IdPais == lstEntityS[0].IdPais)
                {

                    // Only the first entity of each list is compared. Example: customer location
                    // 10 and supplier location 20 in the same country set the caller's finder
                    // IdLocation to 20 and return location 20's taxes.
                    finder.IdLocation = finder.IdLocationSupplier;
                    lstTax = SelectTaxDAL(finder);
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstTax;
        }

        /// <summary>
        /// Selects the list of taxes corresponding to the specified finder
        /// </summary>
        /// <param name="finder">Finder object</param>
        /// <returns>The list of taxes corresponding to the specified finder</returns>
        private IList<Tax> SelectTaxDAL(TaxFinder finder)
        {
            try
            {
                TaxDAL tdal = new TaxDAL();
                tdal.Map = this.mapper;

                return tdal.Select(finder);
            }
            catch (Exception ex)
            {
                 // Rethrows as a plain Exception carrying only the message, so the calling
                 // method's general catch wraps it as an unhandled error.
                 throw new Exception("Error - Tier:DAL; Location:TaxBLL.cs; Class:TaxDAL; Method:SelectTaxDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Resolves the entities at a destination location, with the same error wrapping as
        /// SelectTaxDAL.
        /// </summary>
        private IList<Entidad> SelectEntityDAL(EntidadFinder finder)
        {
            try
            {
                EntidadDAL edal = new EntidadDAL();
                edal.Map = this.mapper;

                return edal.Select(finder);
            }
            catch (Exception ex)
            {
                    throw new Exception("Error - Tier:DAL; Location:TaxBLL.cs; Class:EntityDAL; Method:SelectEntityDAL;\n" + ex.Message);
            }
        }
        #endregion

    }
}
