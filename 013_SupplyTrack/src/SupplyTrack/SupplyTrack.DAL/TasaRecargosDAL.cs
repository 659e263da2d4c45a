/*
 * Reads and writes TasaRecargos records through named IBatisNet statements: lookup by prepedimento
 * id or by its own id, a filtered list, insert, delete and update. Each method fills the mapper
 * lazily and passes its argument to the statement unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
namespace SupplyTrack.DAL
{
    public class TasaRecargosDAL : GenericDAL<SupplyTrack.Objects.MovementNotice, int, SupplyTrack.Objects.MovementNotice>
    {
        public TasaRecargos SelectTasaForIdPrepedimento(int IdPrepedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.TasaRecargos>("SelectTasaForIdPrepedimento", IdPrepedimento);
        }
        /// <summary>
        /// The finder is a TasaRecargos object used as a filter, and the statement decides which of
        /// its properties narrow the list.
        /// </summary>
        public IList<TasaRecargos> SelectTasaRecargos(TasaRecargos objTasaRecargosFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.TasaRecargos>("SelectTasaRecargos", objTasaRecargosFinder);
        }
        public TasaRecargos SelectTasaRecargosById(int IdTasaRecargos)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.TasaRecargos>("SelectTasaRecargosById", IdTasaRecargos);
        }
        public int InsertTasaRecargos(TasaRecargos objTasaRecargos)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The Insert result is unboxed straight to int, so the statement must return a boxed
            // int; a long or decimal key would make this cast throw InvalidCastException.
            return (int)mapper.Insert("InsertTasaRecargos", objTasaRecargos);
        }
        public void DeleteTasaRecargos(int IdTasaRecargos)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteTasaRecargos", IdTasaRecargos);
        }
        public void UpdateTasaRecargos(TasaRecargos objTasaRecargos)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateTasaRecargos", objTasaRecargos);
        }
    }
}
