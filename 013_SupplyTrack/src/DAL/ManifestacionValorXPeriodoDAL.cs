/*
 * Inserts ManifestacionValorXPeriodo records and searches them with a finder object through
 * IBatisNet. The search returns a list of finder rows, and a second call fetches a single one.
 * With no constructor, the base defaults apply; the mapper is bound on first use.
 */
namespace SupplyTrack.DAL
{
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    public class ManifestacionValorXPeriodoDAL : GenericDAL<ManifestacionValorXPeriodo, int, ManifestacionValorXPeriodo>
    {
        public int InsertarManifestacionValorXPeriodo(ManifestacionValorXPeriodo obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The insert runs as a query, so the mapped statement must return a single int as its
            // result, and that int becomes the method's return value.
            return mapper.QueryForObject<int>("InsertarManifestacionValorXPeriodo", obj);
        }

        public IList<ManifestacionValorXPeriodoFinder> BuscarManifestacionesXPeriodo(ManifestacionValorXPeriodoFinder obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ManifestacionValorXPeriodoFinder>("BuscarManifestacionesXPeriodo", obj);
        }

        public ManifestacionValorXPeriodoFinder SelectManifestacionById(ManifestacionValorXPeriodoFinder obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ManifestacionValorXPeriodoFinder>("SelectManifestacionById", obj);
        }
    }
}
