using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class IntervaloFechaReportesDAL : GenericDAL<IntervaloFechaReportes, int, IntervaloFechaReportes>
    {
        public IntervaloFechaReportesDAL()
        {
            selectObjectString = "SelectIntervaloFechaReportes";
        }

        /// <summary>
        /// Este método regresa una collection de los intervalos de fecha de las estadísticas dependiendo del idioma en el que este la plataforma
        /// </summary>
        /// <param name="cultura"></param>
        /// <returns></returns>
        public IList<IntervaloFechaReportes> SelectCulturaIntervalo(string cultura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<IntervaloFechaReportes>("SelectCulturaIntervalo", (object)cultura);
        }//FUNCTION: SelectCulturaIntervalo()

    }//CLASS: IntervaloFechaReportesDAL 
}
