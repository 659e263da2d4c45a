/*
 * Business-layer access to balance report types, filtered by the culture of the logged-in user.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class Tipo_ReporteSaldoBLL : GenericBLL<Tipo_ReporteSaldo, Tipo_ReporteSaldoDAL, int, Tipo_ReporteSaldo>
    {
        public Tipo_ReporteSaldoBLL(LoginInfo li)
            : base(li)
        {}

        public IList<Tipo_ReporteSaldo> SelectCulturaTiposReportes(Tipo_ReporteSaldo tiposFechaReportes_Object)
        {

            // Overwrites any Cultura the caller set with the culture from the session's LoginInfo,
            // so results always follow the user's culture; a null argument throws here.
            tiposFechaReportes_Object.Cultura = li.Culture;
            Tipo_ReporteSaldoDAL iTipo_ReporteSaldoDAL = new Tipo_ReporteSaldoDAL();
            return iTipo_ReporteSaldoDAL.SelectCulturaTiposReportesSaldos(tiposFechaReportes_Object); 


        }
    }//fin de clase Tipo_ReporteSaldoBLL
}//fin de namespace SupplyTrack.BLL
