/*
 * Data access for CriticalLevel records through the IBatisNet mapper. The constructor stores the
 * four statement names in inherited fields. Two extra lookups each run one named statement, using
 * a CriticalLevel as the filter, and return every matching row.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CriticalLevelDAL : GenericDAL<CriticalLevel, int, CriticalLevel>
    {
        public CriticalLevelDAL()
        {
            selectString = "SelectCriticalLevel";
            selectObjectString = "SelectObjectCriticalLevel";
            insertString = "InsertCriticalLevel";
            updateString = "UpdateCriticalLevel";
        }
        /// <summary>
        /// Selecciona los media idioma de CriticalLevel
        /// </summary>
        /// <returns>IList</returns>
        public IList<CriticalLevel> SelectCriticalLevelLng(CriticalLevel finder)
        {
            // The inherited mapper is fetched from the shared Mapper.Instance() on first use, and
            // later calls on this object reuse it.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CriticalLevel>("SelectCriticalLevelLng", finder);
        }
        /// <summary>
        /// Selecciona los datos del id CriticalLevel
        /// </summary>
        /// <returns>IList</returns>
        public IList<CriticalLevel> SelectCriticalLevelId(CriticalLevel finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CriticalLevel>("SelectCriticalLevelId", finder);
        }

    }
}
