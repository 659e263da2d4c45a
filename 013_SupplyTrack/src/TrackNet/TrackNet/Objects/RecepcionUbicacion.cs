/*
 * Holds a reception's number, date, active flag and location, with IdRecepcion marked as the key.
 * The id and date getters normalize missing values on read.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RecepcionUbicacion : Generic
    {

        [KeyProperty]
        public int IdRecepcion
        {
            set { idRecepcion = value; }
            // Any stored value of 0 or below reads back as -1, so 0 and -5 both return -1.
            get { return idRecepcion > 0 ? idRecepcion : -1; }
        }


        public string Numero
        {
            set { numero = value; }
            get { return numero; }
        }


        public DateTime? Fecha
        {
            set
            {
                // DateTime.MinValue is stored as null, and the getter turns null back into
                // MinValue, so reads never yield null.
                fecha = value == DateTime.MinValue
?   (DateTime?)null
: value;
            }
            get
            {
                return fecha == null ? DateTime.MinValue : fecha;
            }
        }


        public bool Activo
        {
            set { activo = value; }
            get { return activo; }
        }


        public string Ubicacion
        {
            set { ubicacion = value; }
            get { return ubicacion; }
        }

        protected Int32 idRecepcion = -1;
        protected string numero = String.Empty;
        protected DateTime? fecha = (DateTime?)null;
        protected bool activo = true;
        protected string ubicacion = String.Empty;
    }
}
