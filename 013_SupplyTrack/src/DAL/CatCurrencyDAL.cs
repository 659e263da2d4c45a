/*
 * Maps currency catalog operations onto named statements of the IBatisNet data mapper, adding
 * currency-specific lookups and updates to the generic catalog DAL. The constructor fills the
 * inherited statement-name fields. Every method first obtains the shared mapper from
 * Mapper.Instance() when the inherited mapper field is still null, then runs one named statement
 * with the parameter it was given.
 */
#region Usings

using System.Data.SqlClient;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SqlMap;

#endregion

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase
    /// </summary>
    public class CatCurrencyDAL : GenericCatalogDAL<CatCurrency, int, CatalogFinder>
    {
        /// <summary>
        /// Constructor por default
        /// </summary>
        public CatCurrencyDAL()
        {
            // These inherited fields name the mapped statements; InsertCatCurrency and
            // SelectCurrencyByISOCode below read insertString and selectString instead of
            // literals.
            selectString = "SelectCurrency";
            selectObjectString = "SelectObjectCurrency";
            insertString = "InsertObjectCurrency";
            updateString = "UpdateObjectCurrency";
            logicalDeleteString = "LogicalDeleteObjectCurrency";
        }

        #region Specific

        public int InsertCatCurrency(CatCurrency param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // mapper.Insert returns an object, and the cast unboxes it, so it throws if the
            // statement yields null or a value that is not a boxed int.
            return (int)mapper.Insert(insertString, param);
        }



        public void UpdateByCodigoISO3(CatCurrency param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Uses a literal statement name rather than updateString, so changing the
            // constructor's fields does not affect this update.
            mapper.Update("UpdateObjectCurrencyByCodigoISO3",param);
        }

        /// <summary>
        /// Metodo para obtener un objeto Currency filtrado por codigo ISO
        /// </summary>
        /// <param name="param">Objeto con datos de filtro</param>
        /// <returns>Objeto CatCurrency</returns>
        public CatCurrency SelectCurrencyByISOCode(CatCurrency param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<CatCurrency>(selectString, param);

        }

        public CatCurrency SelectCurrencyFull(CatalogFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The literal equals selectObjectString, but the parameter here is a CatalogFinder
            // rather than a CatCurrency.
            return mapper.QueryForObject<CatCurrency>("SelectObjectCurrency", param);
        }

        public IList<CatCurrency> SelectCustomCurrency(CatalogFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<CatCurrency>("SelectCustomCurrency", param);
        }
        
        #endregion
    }
}
