/*
 * Business-layer access to report date types; the plain Select is passed to the generic base,
 * while the culture-aware query sets the user's culture before calling the DAL.
 */
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Collections;
using System.Collections.Generic;


namespace SupplyTrack.BLL
{
    public class TiposFechaReportesBLL : GenericBLL<TiposFechaReportes, TiposFechaReportesDAL, int, TiposFechaReportes>
    {

        public TiposFechaReportesBLL(LoginInfo li)
            : base(li)
        {

        }



        public override IList<TiposFechaReportes> Select(TiposFechaReportes param)
        {
            return base.Select(param);
        }

        public IList<TiposFechaReportes> SelectCulturaTiposReportes(TiposFechaReportes tiposFechaReportes_Object)
        {

            // Replaces the caller's Cultura with li.Culture from the base class, so the DAL query
            // is always filtered by the logged-in user's culture.
            tiposFechaReportes_Object.Cultura = li.Culture;
            TiposFechaReportesDAL iTiposFechaReportesDAL = new TiposFechaReportesDAL();
            return iTiposFechaReportesDAL.SelectCulturaTiposReportes(tiposFechaReportes_Object); 


        }


    }//fin de clase TiposFechaReportesBLL
}//fin de namespace SupplyTrack.BLL
