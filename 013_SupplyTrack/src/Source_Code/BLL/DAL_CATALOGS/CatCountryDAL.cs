/*
 * Handles country catalog access. The constructor registers the statement ids that
 * GenericCatalogDAL uses. Select is overridden to choose its statement from the finder's service
 * id, and the other methods each run one named query. The mapper is created by whichever method
 * runs first.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class CatCountryDAL : GenericCatalogDAL<CatCountry, int, CatalogFinder>
    {
        public CatCountryDAL()
        {
            selectString = "SelectCatCountry";
            selectObjectString = "SelectObjectCatCountry";
            insertString = "InsertObjectCatCountry";
            updateString = "UpdateObjectCatCountry";
            logicalDeleteString = "LogicalDeleteObjectCatCountry";
        }

        public override IList<CatCountry> Select(CatalogFinder param)
        {
            // This default statement is kept when no service filter is requested.
            string getTheQuery = "SelectCatCountry";

            if (mapper == null) mapper = Mapper.Instance();
            // A value of -1 means no service. For example, IdService 5 switches to
            // SelectCatCountryByServiceRate, while -1 keeps SelectCatCountry. param must be
            // non-null because its field is read here.
            if (param.IdService != -1)
            {
                getTheQuery = "SelectCatCountryByServiceRate";
            }

            return mapper.QueryForList<CatCountry>(getTheQuery, param);
        }

        public CatCountry SelectCountryUSA(CatalogFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<CatCountry>("SelectCountryUSA", param);
        }

        /// <summary>
        /// Maps the statement's scalar result to an int.
        /// </summary>
        public int SelectStateCity(CatalogFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectStateCity", param);
        }

        public IList<CatCountry> SelectCountryByISO3(CatalogFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<CatCountry>("SelectCountryByISO3", param);
        }
    }
}
