/*
 * Loads regions and attaches the countries of each one, fetched through the SelectCountryRegion
 * statement.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RegionDAL : GenericDAL<Region, int, Region>
    {
        public RegionDAL()
        {
            selectString = "SelectRegion";
        }

        /// <summary>
        /// Runs one inherited Select, then one country query per region, so n regions cost n+1
        /// round trips. An empty result makes no further queries.
        /// </summary>
        public IList<Region> SelectRegiones(Region obj)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            IList<Region> listRegion = new List<Region>();
            listRegion = Select(obj);
            // Reuses one probe object for every region and sets only IdRegion on it.
            Region regionResult = new Region();
            foreach (Region reg in listRegion)
            {
                regionResult.IdRegion = reg.IdRegion;
                reg.Countries = mapper.QueryForList<CountryRegion>("SelectCountryRegion", regionResult);
            }
            return listRegion;
        }

        public IList<CountryRegion> SelectCountryRegion(Region obj)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<CountryRegion>("SelectCountryRegion", obj);
        }
    }
}
