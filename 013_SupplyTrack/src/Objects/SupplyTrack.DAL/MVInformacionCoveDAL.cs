/*
 * Data access for MVInformacionCove records and the related MVCoveInfo, MVCoveInfoDT and
 * MVInformacionCoveXFactura types, with each call forwarding its argument to a named IBatisNet
 * statement. The two inserts return the key produced by their statement, parsed from the object
 * that Insert hands back. The four Actualizar methods each run their own update statement and pass
 * the whole MVInformacionCove object as the parameter. The mapper is fetched lazily from
 * Mapper.Instance() on the first call of any method.
 */
using System;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MVInformacionCoveDAL : GenericDAL<MVInformacionCove, int, MVInformacionCove>
    {
        /// <summary>
        /// Sets no statement names for the generic base; every query below names its statement
        /// explicitly.
        /// </summary>
        public MVInformacionCoveDAL()
        {

        }
        /// <summary>
        /// Metodo que inserta el MVInformacionCove
        /// </summary>
        /// <param name="obj">Objeto con valores</param>
        /// <returns>Id del insert</returns>
        public int InsertMVInformacionCove(MVInformacionCove obj)
        {
            // The object Insert returns is turned into text and parsed with Convert.ToInt32, so it
            // must be non-null and integral, or ToString or the parse throws; a boxed long 42
            // becomes "42" and then 42.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Retornar el ID insertado
            return Convert.ToInt32(mapper.Insert("InsertMVInformacionCove", obj).ToString());
        }

        /// <summary>
        /// Obtiene el MVInformacionCove filtrando por ID.
        /// </summary>
        /// <param name="param">ID para filtrado.</param>
        /// <returns>Objeto MVInformacionCove con info</returns>
        public MVInformacionCove SelectMVInformacionCoveById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVInformacionCove>("SelectMVInformacionCoveByID", param);
        }

        public IList<MVInformacionCove> SelectMVInformacionCoveByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVInformacionCove>("SelectMVInformacionCoveByIdNManifestacionValor", param);
        }

        public void DeleteMVInformacionCoveById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteMVInformacionCoveById", param);
        }

        /// <summary>
        /// Returns MVCoveInfo rows rather than MVInformacionCove, keyed by a pedimento id instead
        /// of this table's own id.
        /// </summary>
        public IList<MVCoveInfo> SelectMVCoveInfoByIdPedimento(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVCoveInfo>("SelectMVCoveInfoByIdPedimento", param);
        }

        public int InsertMVInformacionCoveXFactura(MVInformacionCoveXFactura obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            
            // Uses the same ToString-then-parse conversion of the Insert result as
            // InsertMVInformacionCove.
            return Convert.ToInt32(mapper.Insert("InsertMVInformacionCoveXFactura", obj).ToString());
            
        }
        public IList<MVCoveInfoDT> SelectMVCoveInfoDTByIdMV(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVCoveInfoDT>("SelectMVCoveInfoDTByIdMV", param);
        }


        /// <summary>
        /// The four Actualizar methods differ only in the statement they run, so each can be called
        /// on its own.
        /// </summary>
        public void ActualizarMonedaByIdMVInformacionCove(MVInformacionCove param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("ActualizarMonedaByIdMVInformacionCove", param);
        }
        public void ActualizarIncotermByIdMVInformacionCove(MVInformacionCove param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("ActualizarIncotermByIdMVInformacionCove", param);
        }
        public void ActualizarMetodoValByIdMVInformacionCove(MVInformacionCove param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("ActualizarMetodoValByIdMVInformacionCove", param);
        }
        public void ActualizarVinculacionByIdMVInformacionCove(MVInformacionCove param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("ActualizarVinculacionByIdMVInformacionCove", param);
        }

        /// <summary>
        /// The nullable return type lets the result carry no value, so callers must check HasValue
        /// before using it.
        /// </summary>
        public int? SelectMonedaByIdMVInformacionCove(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int?>("SelectMonedaByIdMVInformacionCove", param);
        }
    }
}
