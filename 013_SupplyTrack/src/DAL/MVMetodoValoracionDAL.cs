/*
 * Serves MVMetodoValoracion rows through IBatisNet: one by id, a delete by id, all rows for a
 * culture string, and the integer values tied to an IdFactura. Insert and update use the inherited
 * GenericDAL with the statement names set in the constructor. Lookups bind the mapper on first
 * use.
 */
namespace SupplyTrack.DAL
{
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    public class MVMetodoValoracionDAL : GenericDAL<MVMetodoValoracion, int, MVMetodoValoracion>
    {
        public MVMetodoValoracionDAL()
        {
            insertString = "InsertMVMetodoValoracion";
            updateString = "UpdateMVMetodoValoracion";
        }

        public MVMetodoValoracion SelectMVMetodoValoracionById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVMetodoValoracion>("SelectMVMetodoValoracionByID", param);
        }

        public void DeleteMVMetodoValoracionById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteMVMetodoValoracionById", param);
        }

        public IList<MVMetodoValoracion> SelectMVMetodoValoracionByCulture(string param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVMetodoValoracion>("SelectAllMVMetodoValoracionByCulture", param);
        }

        public IList<int> SelectMetodoValoracionByIdFactura(int IdFactura)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // QueryForList<int> maps each result row to an int, so the statement must yield one
            // integer column; no rows gives an empty list.
            return mapper.QueryForList<int>("SelectMetodoValoracionByIdFactura", IdFactura);
        }
    }
}
