/*
 * Looks up a CatalogoErrorPECE catalog entry by its string code through the SelectErrorPECEByCode
 * statement, fetching the shared mapper instance on first use.
 */
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class CatalogoErrorPECEDAL : GenericDAL<CatalogoErrorPECE, int, CatalogoErrorPECE>
    {
        public CatalogoErrorPECEDAL()
        {

        }

        /// <summary>
        /// Selecciona un registro por codigo
        /// </summary>
        public CatalogoErrorPECE SelectErrorPECEByCode(string code)
        {
            if (mapper == null)
            {
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            }

            return mapper.QueryForObject<CatalogoErrorPECE>("SelectErrorPECEByCode", code);
        }
    }
}
