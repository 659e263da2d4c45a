/*
 * Data access for PermisosXPartida records through IBatisNet. The constructor names the mapped
 * statements for insert, select, single select, update and physical delete. The extra methods
 * query by pedimento id, by unique key or by partida id, or fetch one row of sums.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using Brimelor.ADA.Logs;
using SupplyTrack.Objects.Utils;

namespace SupplyTrack.DAL
{
    public class PermisosXPartidaDAL:GenericDAL<PermisosXPartida, int, PermisosXPartida>
    {
        /// <summary>
        /// These names are stored in fields inherited from GenericDAL and must match statement ids
        /// in the IBatisNet mapping.
        /// </summary>
        public PermisosXPartidaDAL() 
        {
            insertString = "InsertPermisosXPartida";
            selectString = "SelectPermisosXPartida";
            selectObjectString = "SelectPermisosXPartidaById";
            updateString = "UpdatePermisosXPartida";
            physicalDeleteString = "physicalDeletePermisosXPartida";
        }
        public IList<PermisosXPartida> SelectPermisosXPartidaByIdPedimento(int param)
        { 
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<PermisosXPartida>("SelectPermisosXPartidaByIdPedimento", param);
        }
        /// <summary>
        /// Passes the whole object as the parameter, so the statement reads whichever of its fields
        /// make up the unique key.
        /// </summary>
        public IList<PermisosXPartida> SelectPermisosXPartidaByUK(PermisosXPartida param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<PermisosXPartida>("SelectPermisosXPartidaByUK", param);
        }
        public IList<PermisosXPartida> SelectPermisosXIdPartida(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<PermisosXPartida>("SelectPermisosXIdPartida", param);
        }

        public IList<PermisosXPartida> SelectPermisosXPartidaByIdPedimentoYC1(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<PermisosXPartida>("SelectPermisosXPartidaByIdPedimentoYC1", param);
        }

        /// <summary>
        /// Returns one PermisosXPartida holding the result of SelectSumatoriasUMTUMCYVCD for the
        /// given string key, rather than a list.
        /// </summary>
        public PermisosXPartida SelectSumatoriasUMTUMCYVCD(string param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<PermisosXPartida>("SelectSumatoriasUMTUMCYVCD", param);
        }
    }
}
