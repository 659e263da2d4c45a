/*
 * Holds a string key, two optional integers and two decimals as a plain settable data object, with
 * no logic or validation in any property.
 */
using System;

namespace SupplyTrack.Objects
{
    public class GlosaContribuciones
    {
        /// <summary>
        /// Starts empty rather than null, so Clave returns null only after null is assigned.
        /// </summary>
        private string clave = string.Empty;
        /// <summary>
        /// Null means TipoTasa was never set, which keeps 0 usable as a real value.
        /// </summary>
        private Nullable<int> tipoTasa = null;
        /// <summary>
        /// Tasa and Importe default to 0, so an unset decimal cannot be told apart from a real
        /// zero.
        /// </summary>
        private decimal tasa = 0;
        private Nullable<int> formaPago = null;
        private decimal importe = 0;

        public string Clave
        {
            get { return clave; }
            set { clave = value; }
        }

        public Nullable<int> TipoTasa
        {
            get { return tipoTasa; }
            set { tipoTasa = value; }
        }

        public Nullable<int> FormaPago
        {
            get { return formaPago; }
            set { formaPago = value; }
        }

        public decimal Tasa
        {
            get { return tasa; }
            set { tasa = value; }
        }

        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }
    }
}
