/*
 * Holds three integer identifiers in private fields, each behind a property that returns and
 * stores it unchanged; all three start at 0.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    public class PropietarioCFDI_OBJ
    {
        private int idPropietarioCFDI;
        private int idComercioExterior;
        private int idIdentidad;

        public int IdPropietarioCFDI
        {
            get
            {
                return idPropietarioCFDI;
            }

            set
            {
                idPropietarioCFDI = value;
            }
        }

        public int IdComercioExterior
        {
            get
            {
                return idComercioExterior;
            }

            set
            {
                idComercioExterior = value;
            }
        }

        /// <summary>
        /// This property is named identidad in lower case and is backed by idIdentidad, so code
        /// that binds by property name must use identidad.
        /// </summary>
        public int identidad
        {
            get
            {
                return idIdentidad;
            }

            set
            {
                idIdentidad = value;
            }
        }
    }
}
