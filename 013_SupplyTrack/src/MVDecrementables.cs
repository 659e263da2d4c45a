/*
 * Handles MVDecrementables rows through named iBATIS.NET statements: an insert, several list
 * queries keyed by different parent ids, a single-row select and a delete by id. The constructor
 * sets only the inherited updateString field, and inserts and queries use their own statement ids
 * in the methods below. Each method fills the inherited mapper from Mapper.Instance() when it is
 * null, before its one call.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    public class MVDecrementablesDAL : GenericDAL<SupplyTrack.Objects.MVDecrementables, int, SupplyTrack.Objects.MVDecrementables>
    {
        #region Constructors

        /// <summary>
        /// Constructor of the MVDecrementablesDAL class
        /// </summary>
        public MVDecrementablesDAL()
        {
            updateString = "UpdateMVDecrementables";
        }
        #endregion

        #region Methods

        public void InsertMVDecrementables(SupplyTrack.Objects.MVDecrementables Decrementables)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The value Insert returns is ignored, so no generated key comes back to the caller.
            mapper.Insert("InsertMVDecrementables", Decrementables);
        }

        public IList<SupplyTrack.Objects.MVDecrementables> SelectMVDecrementablesByIdMVInformacionCove(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<SupplyTrack.Objects.MVDecrementables>("SelectMVDecrementablesByIdMVInformacionCove", param);
        }

        public IList<SupplyTrack.Objects.MVDecrementables> SelectMVDecrementablesByIdMVInformacionCoveClean(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs a different statement from SelectMVDecrementablesByIdMVInformacionCove with the
            // same id, so the two can differ in which rows or columns they return.
            return mapper.QueryForList<SupplyTrack.Objects.MVDecrementables>("SelectMVDecrementablesByIdMVInformacionCoveClean", param);
        }

        public SupplyTrack.Objects.MVDecrementables SelectMVDecrementablesById(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The statement id ends in an uppercase ID, unlike the method name, and it must match
            // the id in the mapping file exactly.
            return mapper.QueryForObject<SupplyTrack.Objects.MVDecrementables>("SelectMVDecrementablesByID", param);
        }

        public void DeleteMVDecrementablesById(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteMVDecrementablesById", param);
        }

        public IList<SupplyTrack.Objects.MVDecrementables> SelectMVDecrementablesByIdInformacionCove(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Keyed by IdInformacionCove, a different parameter from the IdMVInformacionCove used
            // above, even though both are plain ints.
            return mapper.QueryForList<SupplyTrack.Objects.MVDecrementables>("SelectMVDecrementablesByIdInformacionCove", param);
        }

        public IList<SupplyTrack.Objects.MVDecrementables> SelectMVDecrementablesA22ByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Keyed by IdNManifestacionValor and runs its own A22 statement, returning the rows as
            // a list.
            return mapper.QueryForList<SupplyTrack.Objects.MVDecrementables>("SelectMVDecrementablesA22ByIdNManifestacionValor", param);
        }

        #endregion
    }
}
