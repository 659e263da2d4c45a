/*
 * Forwards inserts, period searches and single lookups of value declarations by period to a new
 * ManifestacionValorXPeriodoDAL created on each call. No method catches exceptions, so DAL errors
 * reach the caller. The search and the lookup by id both take and return
 * ManifestacionValorXPeriodoFinder objects rather than the entity, and the insert returns the
 * DAL's int result.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ManifestacionValorXPeriodoBLL : GenericBLL<ManifestacionValorXPeriodo, ManifestacionValorXPeriodoDAL, int, ManifestacionValorXPeriodo>
    {
        private ManifestacionValorXPeriodoDAL objManifestacionValorDAL = new ManifestacionValorXPeriodoDAL();

        public ManifestacionValorXPeriodoBLL(LoginInfo li)
            : base(li)
        { }
        /// <summary>
        /// Inserta Manifestacion Valor
        /// </summary>
        public int InsertarManifestacionValorXPeriodo(ManifestacionValorXPeriodo obj)
        {
            // Each method builds its own DAL instance, so no DAL state carries over between calls.
            ManifestacionValorXPeriodoDAL objDAL = new ManifestacionValorXPeriodoDAL();
            return objDAL.InsertarManifestacionValorXPeriodo(obj);
        }

        /// <summary>
        /// Busca Manifestacion Valor por periodo
        /// </summary>
        public IList<ManifestacionValorXPeriodoFinder> BuscarManifestacionesXPeriodo(ManifestacionValorXPeriodoFinder obj)
        {
            ManifestacionValorXPeriodoDAL objDAL = new ManifestacionValorXPeriodoDAL();
            return objDAL.BuscarManifestacionesXPeriodo(obj);
        }

        /// <summary>
        /// Obtiene la manifestacion de valor por periodo por id de Periodo
        /// </summary>
        public ManifestacionValorXPeriodoFinder SelectManifestacionById(ManifestacionValorXPeriodoFinder obj)
        {
            ManifestacionValorXPeriodoDAL objDAL = new ManifestacionValorXPeriodoDAL();
            return objDAL.SelectManifestacionById(obj);
        }

    }

}
