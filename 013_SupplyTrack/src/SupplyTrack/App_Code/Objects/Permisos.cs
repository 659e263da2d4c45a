/*
 * Plain data holder for a permission record with an id, a key, provider text and a description.
 * Each property passes its value through to its field with no checks. ToString joins the key and
 * description for display.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Descripción breve de Permisos
    /// </summary>
    public class Permisos
    {
        /// <summary>
        /// None of these fields has an initializer, so idPermiso starts at 0 and the strings start
        /// at null.
        /// </summary>
        int idPermiso;
        string clavePermiso;
        string proporcionadPor;
        string descripcion;

        public int IdPermiso
        {
            get
            {
                return idPermiso;
            }
            set
            {
                idPermiso = value;
            }
        }
        public string ClavePermiso
        {
            get
            {
                return clavePermiso;
            }
            set
            {
                clavePermiso = value;
            }
        }
        public string ProporcionadPor
        {
            get
            {
                return proporcionadPor;
            }
            set
            {
                proporcionadPor = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                descripcion = value;
            }
        }

        public override string ToString()
        {
            // Null parts become empty in the concatenation. Key "ADM" with description "Admin"
            // gives "ADM - Admin", and a null description gives "ADM - ".
            return ClavePermiso + " - " + Descripcion;
        }
    }
}
