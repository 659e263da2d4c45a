/*
 * Inserts and reads the 502, 504 and 516 register records of a prepedimento through IBatisNet
 * mapped statements. It keeps its own protected mapper field, filled from Mapper.Instance() on the
 * first call of any method. Each insert returns the statement's result as an int. Each select
 * returns every record of one type linked to the given idPrepedimento.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class TransferenciaSAAIM3DAL
    {

        protected ISqlMapper mapper = null;

        /// <summary>
        /// The insert result is parsed from its string form, so the mapped statement must return a
        /// value whose text is an int. A null result throws before parsing, and the two inserts
        /// below behave the same way.
        /// </summary>
        public int InsertRegistro502(Register502 objRegister502)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return int.Parse(mapper.Insert("InsertRegistro502", objRegister502).ToString());
        }

        public int InsertRegistro504(Register504 objRegister504)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return int.Parse(mapper.Insert("InsertRegistro504", objRegister504).ToString());
        }

        public int InsertRegistro516(Register516 objRegister516)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return int.Parse(mapper.Insert("InsertRegistro516", objRegister516).ToString());
        }

        public IList<Register502> SelectRegistro502ByIdPrepedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Register502>("SelectRegistro502ByIdPrepedimento", idPrepedimento);
        }

        public IList<Register504> SelectRegistro504ByIdPrepedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Register504>("SelectRegistro504ByIdPrepedimento", idPrepedimento);
        }

        public IList<Register516> SelectRegistro516ByIdPrepedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Register516>("SelectRegistro516ByIdPrepedimento", idPrepedimento);
        }
    }
}
