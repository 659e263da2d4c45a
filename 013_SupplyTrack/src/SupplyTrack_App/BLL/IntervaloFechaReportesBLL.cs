using System.Collections.Generic;
using System.Linq;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class IntervaloFechaReportesBLL : GenericBLL<IntervaloFechaReportes, IntervaloFechaReportesDAL, int, IntervaloFechaReportes>
    {
        public IntervaloFechaReportesBLL(LoginInfo li) : base(li) { }


        /// <summary>
        /// Consulta un registro por los parámetros de busqueda indicados.(Metodo Referenciado)
        /// </summary>
        /// <param name="param">Objeto con precargas para la busqueda</param>
        /// <returns></returns>
        public override IList<IntervaloFechaReportes> Select(IntervaloFechaReportes param)
        {
            return base.Select(param);
        }

        /// <summary>
        /// Permite Seleccionar un objeto desde SP, filtrados por su cultura
        /// </summary>
        /// <returns>IList < IntervaloFechaReportes ></returns>
        public IList<IntervaloFechaReportes> SelectCulturaIntervalo()
        {
            string Param = "";
            Param = this.li.Culture.ToString();

            IntervaloFechaReportesDAL DAL = new IntervaloFechaReportesDAL();
            return DAL.SelectCulturaIntervalo(Param);
        }
    }
}
