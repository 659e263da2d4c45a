using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class TipoFiguraDAL
    {
        /// <summary>
        /// Obtiene los registros de TipoFigura que corresponden al parámetro
        /// </summary>
        /// <param name="objTipoFigura"></param>
        /// <returns></returns>
        public IList<TipoFigura> ObtieneTipoFigura(TipoFigura objTipoFigura)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<TipoFigura>("ObtieneTipoFigura",objTipoFigura);
        }//Function: ObtieneTipoFigura()
    }//Class: TipoFiguraDAL
}
