/*
 * Holds one report date type as five auto-implemented properties: an integer id and four strings.
 * The auto-properties keep their values in their own compiler-generated storage, not in the
 * protected fields declared beside them.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    public class TiposFechaReportes
    {
        #region "Properties"

        protected int idTipoFecha;
        public int IdTipoFecha { get; set; }

        protected string codigo;
        public string Codigo { get; set; }

        protected string codigoReporte;
        public string CodigoReporte { get; set; }

        protected string descripcion;
        public string Descripcion { get; set; }

        protected string cultura;
        public string Cultura { get; set; }


        #endregion
    }
}
