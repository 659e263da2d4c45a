/*
 * Links a fraccion to an entidad through integer ids and carries a description, the fraccion text,
 * a country id and name, and a culture string. It also has an Active flag that is typed bool? but
 * never holds null. All other properties pass straight through to private fields.
 */
namespace SupplyTrack.Objects
{
    public class FraccionesXEntidad
    {
        #region Constructors

        public FraccionesXEntidad()
        {
        }
        #endregion

        #region Getters and Setters
        public int IdFraccionesXEntidad
        {
            get { return idFraccionesXEntidad; }
            set { idFraccionesXEntidad = value; }
        }

        public int IdFraccion
        {
            get { return idFraccion; }
            set { idFraccion = value; }
        }

        public int IdEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        public bool? Active
        {
            get { return active; }
            // Assigning null stores false instead. For example, Active = null followed by reading
            // Active gives false, not null. With the false initializer, the getter only ever
            // returns true or false.
            set { if (value == null) active = false; else active = value; }
        }
        public string Fraccion
        {
            get { return fraccion; }
            set { fraccion = value; }
        }
        public int? IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }
        public string Pais
        {
            get { return pais; }
            set { pais = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        #endregion

        #region Attributes




        private int idFraccionesXEntidad = -1;
        private int idFraccion = -1;
        private int idEntidad = -1;
        private string descripcion = null;
        private bool? active = false;
        /// <summary>
        /// fraccion, pais and culture have no initializer and start null, the same value
        /// descripcion gets from its explicit null.
        /// </summary>
        private string fraccion;
        /// <summary>
        /// IdPais is nullable yet starts at -1, so a fresh instance reads -1, and null appears only
        /// if a caller assigns it.
        /// </summary>
        private int? idPais = -1;
        private string pais;
        private string culture;
        #endregion
    }
}
