/*
 * Gives data access for NManifestacionValor records: one select by id, an insert that returns the
 * new key, a delete, and several updates that each run their own mapped statement with the whole
 * object as parameter. Further queries return ObjectWS projections and lists of related integer
 * ids. Every iBATIS.NET call first makes sure the shared mapper is set. The audit query goes
 * around iBATIS and calls a stored procedure through DataSetHelper, returning a DataSet.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using System.Data;

namespace SupplyTrack.DAL
{
    public class NManifestacionValorDAL : GenericDAL<NManifestacionValor, int, NManifestacionValor>
    {
        #region Constructor - Finalizador

        public NManifestacionValorDAL()
            : base()
        {
        }
        #endregion

        #region Selecciones

        public NManifestacionValor SelectNManifestacionValorById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<NManifestacionValor>("SelectNManifestacionValorByID", param);
        }

        #endregion

        #region Inserciones e Insertados
        public int InsertNManifestacion(NManifestacionValor obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Insert returns the key produced by the SQL map as an object. It is turned into text
            // and then parsed, so a key of 12 becomes "12" and then 12. The statement must produce
            // a key, because a null result would throw at ToString.
            return Convert.ToInt32(mapper.Insert("InsertNManifestacionValor", obj).ToString());
        }

        #endregion

        #region Eliminaciones
        public void DeleteNManifestacionValorById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteNManifestacionValorById", param);
        }
        #endregion

        #region Actualizaciones
        public void UpdateNManifestacionValor(NManifestacionValor obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateNManifestacionValor", obj);
        }

        /// <summary>
        /// The updates differ only in the mapped statement they run, so the columns each one writes
        /// are set by its SQL map and not by this class.
        /// </summary>
        public void UpdateNManifestacionValorTipoCambioP(NManifestacionValor obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateNManifestacionValorTipoCambioP", obj);
        }
        public void UpdateeDocument(NManifestacionValor obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateeDocument", obj);
        }

        public void UpdateOperationNumber(NManifestacionValor obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateOperationNumber", obj);
        }
        /// <summary>
        /// Actualiza el estatus del manisfiesto
        /// </summary>
        /// <param name="obj">NManifestacionValor</param>
        public void UpdateEstatus(NManifestacionValor obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateEstatus", obj);
        }
        #endregion

        /// <summary>
        /// The finder object carries the filter values the query reads and is not saved. The result
        /// is a list of ObjectWS projections.
        /// </summary>
        public IList<ObjectWS> GetValueManifest(NManifestacionValor finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("GetValueManifest", finder);
        }

        public ObjectWS GetValueManifestForAutocomplete(NManifestacionValor finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns null when nothing matches, so an autocomplete caller must allow for an empty
            // answer.
            return mapper.QueryForObject<ObjectWS>("GetValueManifestForAutocomplete", finder);
        }

        /// <summary>
        /// Returns only the integer ids picked by the statement, not full objects. An id with no
        /// matches gives an empty list.
        /// </summary>
        public IList<int> SelectNMVbyidPedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return  mapper.QueryForList<int>("SelectNMVbyidPedimento", idPrepedimento);
        }
        public IList<int> getMOVRelatedPedimentos(int IdNManifestacionValor)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("getMOVRelatedPedimentos", IdNManifestacionValor);
        }

        /// <summary>
        /// Obtiene la información de la auditoria de un MOV.
        /// </summary>
        public DataSet GetAuditoria(int IdNManifestacionValor,string culture)
        {
            DataSet ds = new DataSet();
            if (mapper == null)
                mapper = Mapper.Instance();
                              
                // The stored procedure "ST_GetAuditoriaMV" is called with the connection string
                // from ApplicationSettings and two named parameters, @IdNManifestacionValor and
                // @Culture. The DataSet created above is replaced by the one this helper returns.
                ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetAuditoriaMV", new SqlParameter("@IdNManifestacionValor", IdNManifestacionValor), new SqlParameter("@Culture", culture));
        return ds;
        }
    }   
}
