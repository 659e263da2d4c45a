using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{        
    public class TiposFechaReportesDAL : GenericDAL<TiposFechaReportes, int, TiposFechaReportes>
    {
        public TiposFechaReportesDAL()
        {
            selectObjectString = "SelectTiposFechaReportes";
        }

        /// <summary>
        /// Este método regresa una collection de los tipos de fecha de las estadísticas dependiendo del idioma en el que este la plataforma
        /// </summary>
        /// <param name="tiposFechaReportes_Object"></param>
        /// <returns></returns>
        public IList<TiposFechaReportes> SelectCulturaTiposReportes(TiposFechaReportes tiposFechaReportes_Object)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TiposFechaReportes>("SelectCulturaTiposReportes", (object)tiposFechaReportes_Object);
        }//FUNCTION: SelectCulturaTiposReportes()
    }//CLASS TiposFechaReportesDAL 
}
