/*
 * Handles FactorMoneda rows with named iBATIS.NET statements. The constructor sets five inherited
 * statement-id fields, and the methods add specific lookups, date-range lists, a value update and
 * an insert. Most methods fill the inherited mapper from Mapper.Instance() when it is null.
 * SelectExistExchangeRate, UpdateValueFactorMoneda and InsertaFactorMoneda use the mapper as they
 * find it, so it must already be set before they run. Methods with try blocks rethrow any mapper
 * error as a plain Exception whose message is the class and method text followed directly by the
 * original message, with no separator and no inner exception.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class FactorMonedaDAL : GenericDAL<FactorMoneda, int, SupplyTrack.Objects.FactorMonedaFinder>
    {
        #region Constructors

        /// <summary>
        /// Creates a new FactorMonedaDAL object.
        /// </summary>
        public FactorMonedaDAL()
        {
            // Sets the inherited statement-id fields for this entity. Two methods below overwrite
            // selectString and updateString, so these values last only until those methods run on
            // the same instance.
            selectString = "SelectFactorMoneda";
            selectObjectString = "SelectObjectFactorMoneda";
            insertString = "InsertObjectFactorMoneda";
            physicalDeleteString = "PhysicalDeleteObjectFactorMoneda";
            updateString = "UpdateObjectFactorMoneda";
        }
        #endregion

        #region Methods

        public FactorMoneda SelectExistExchangeRate(FactorMonedaFinder finder)
        {
            // Writes to the shared selectString field rather than a local variable, so after this
            // call the instance keeps this statement id in place of SelectFactorMoneda.
            selectString = "SelectExisteFactorMoneda";
            try
            {
                // The non-generic QueryForObject returns object, which is cast to FactorMoneda; a
                // null result passes through the cast unchanged.
                return (FactorMoneda)mapper.QueryForObject(selectString, finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error Tier DAL Class: FactorMonedaDAL Method: SelectExistExchangeRate" + ex.Message);
            }
        }


        public FactorMoneda SelectLastFactorMoneda(FactorMonedaFinder objTipoCambioFinder)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return (FactorMoneda)mapper.QueryForObject("SelectLastFactorMoneda", objTipoCambioFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error Tier DAL Class: FactorMonedaDAL Method: SelectLastFactorMoneda" + ex.Message);
            }
        }

        public IList<FactorMoneda> SelectDateStartCross(FactorMonedaFinder param) 
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes the finder to the statement and returns its list as is; which rows cross the
            // start date is decided entirely in the mapped SQL.
            IList<FactorMoneda> Lista = mapper.QueryForList<FactorMoneda>("SelectDateStartCrossFM", param);
            return Lista;
        
        }

        public IList<FactorMoneda> SelectDateEndCross(FactorMonedaFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<FactorMoneda> Lista = mapper.QueryForList<FactorMoneda>("SelectDateEndCrossFM", param);
            return Lista;

        }

        public IList<FactorMoneda> SelectDateRangeLess(FactorMonedaFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<FactorMoneda> Lista = mapper.QueryForList<FactorMoneda>("SelectDateRangeLessFM", param);
            return Lista;

        }

        public FactorMoneda SelectLastExchangeRateBeforeDate(FactorMonedaFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Only the first element of the returned list is used, so the ordering in the mapped
            // SQL decides which rate counts as the last one.
            IList<FactorMoneda> Lista = mapper.QueryForList<FactorMoneda>("SelectLastExchangeRateBeforeDateFM", param);
            if (Lista.Count > 0)
            {
                return Lista[0];
            }
            else
            {
                // An empty result gives null instead of an index error, so callers must check for
                // null.
                return null;
            }

        }

        public int UpdateValueFactorMoneda(FactorMoneda obj)
        {
            // Like selectString above, this replaces the shared updateString, so the instance
            // afterwards holds UpdateValueFactorMoneda instead of UpdateObjectFactorMoneda.
            updateString = "UpdateValueFactorMoneda";
            try
            {
                // Returns the count that Update reports for the rows the statement changed, so 0
                // means no row matched.
                return mapper.Update(updateString, obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error Tier DAL Class: FactorMonedaDAL Method: UpdateValueFactorMoneda" + ex.Message);
            }
        }

        public void InsertaFactorMoneda(FactorMoneda obj)
        {            
            try
            {
                // The insert result is discarded, so no generated key reaches the caller.
                mapper.Insert("InsertaFactorMoneda", obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error Tier DAL Class: FactorMonedaDAL Method: InsertaFactorMoneda" + ex.Message);
            }
        }

        public FactorMoneda SelectExchangeRateRangeDate(FactorMoneda objTipoCambioFinder)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                // Takes a FactorMoneda rather than a FactorMonedaFinder, so the statement reads
                // its filter values from the entity's properties.
                return (FactorMoneda)mapper.QueryForObject("SelectExchangeRateRangeDateFM", objTipoCambioFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error Tier DAL Class: FactorMonedaDAL Method: SelectExchangeRateRangeDate" + ex.Message);
            }
        }

        public FactorMoneda SelectExchange(FactorMoneda objTipoCambioFinder)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return (FactorMoneda)mapper.QueryForObject("SelectExchangeFM", objTipoCambioFinder);
            }
            catch (Exception ex)
            {
                // The message names the statement id SelectExchangeFM rather than the method name
                // SelectExchange.
                throw new Exception("Error Tier DAL Class: FactorMonedaDAL Method: SelectExchangeFM" + ex.Message);
            }
        }
        #endregion
    }
}
