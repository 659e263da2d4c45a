/*
 * Data access for MVIncrementables records. Each method is a thin wrapper that passes its argument
 * to a named IBatisNet statement and returns the mapped result. Every method first fills the
 * inherited mapper field from Mapper.Instance() when it is still null, so no setup call is needed
 * and the methods can run in any order. The constructor names only the update statement for the
 * generic base, and the queries below name their statements directly.
 */
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MVIncrementablesDAL : GenericDAL<MVIncrementables, int, MVIncrementables>
    {
        public MVIncrementablesDAL()
        {
            // Only the update statement id is set here; the other inherited statement-name fields
            // keep the values the base class gives them.
            updateString = "UpdateMVIncrementables";
        }

        /// <summary>
        /// Obtiene el MVIncrementables filtrando por ID.
        /// </summary>
        /// <param name="param">ID para filtrado.</param>
        /// <returns>Objeto MVIncrementables</returns>
        public MVIncrementables SelectMVIncrementablesById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVIncrementables>("SelectMVIncrementablesByID", param);
        }

        public IList<MVIncrementables> SelectMVIncrementablesByIdMVInformacionCove(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVIncrementables>("SelectMVIncrementablesByIdMVInformacionCove", param);
        }

        /// <summary>
        /// Takes the same integer key as SelectMVIncrementablesByIdMVInformacionCove but runs a
        /// separate statement, so the two lists can differ for one id.
        /// </summary>
        public IList<MVIncrementables> SelectMVIncrementablesByIdMVInformacionCoveClean(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVIncrementables>("SelectMVIncrementablesByIdMVInformacionCoveClean", param);
        }

        public void DeleteMVIncrementablesById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteMVIncrementablesById", param);
        }

        public void InsertMVIncrementables(MVIncrementables param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertMVIncrementables", param);
        }

        /// <summary>
        /// The key here goes to a different statement from the IdMVInformacionCove lookups above,
        /// so the two kinds of id must not be mixed up.
        /// </summary>
        public IList<MVIncrementables> SelectMVIncrementablesByIdInformacionCove(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVIncrementables>("SelectMVIncrementablesByIdInformacionCove", param);
        }

        public IList<MVIncrementables> SelectMVIncrementablesA22ByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVIncrementables>("SelectMVIncrementablesA22ByIdNManifestacionValor", param);
        }
    }
}
