/*
 * Gives the city catalogue its select statement ids and adds a lookup that returns one city for
 * the filter object, creating the shared mapper on first use.
 */
using BrimelorD.Logic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatCityDAL : GenericCatalogDAL<CatCity, int, CatCity>
    {
        public CatCityDAL()
        {
            selectString = "SelectCatCity";
            selectObjectString = "SelectObjectCatCity";
        }        
    public CatCity SelectCatCity(CatCity Param)
    {
        if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
        return mapper.QueryForObject<CatCity>("SelectCatCity", Param);

    }
    }
}
