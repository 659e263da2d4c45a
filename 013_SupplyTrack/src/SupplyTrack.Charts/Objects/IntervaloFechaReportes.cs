/*
 * Holds an IdIntervalo, a CodigoIntervalo string and a Descripcion as auto-properties with no
 * defaults, so a new instance reads 0, null and null.
 */
namespace SupplyTrack.Objects
{
    public class IntervaloFechaReportes
    {
        #region Constructors

        public IntervaloFechaReportes()
        {
        }

        #endregion

        #region Getters and Setters
        public int IdIntervalo { get; set; }
        public string CodigoIntervalo { get; set; }
        public string Descripcion { get; set; }

        #endregion

        #region Attributes



        protected int idIntervalo;
        protected string codigoIntervalo;
        protected string descripcion;

        #endregion
    }
}
