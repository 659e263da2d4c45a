/*
 * Plain data holder keyed by IdSATPedimento and IdSATPedimentoTasa, carrying ClaveContribucion,
 * ClaveTipoTasa, TasaAplicable and two Obsolete members, each a property over a private field with
 * no checks.
 */
#region Using

using System;

#endregion

namespace SupplyTrack.Objects
{
    public class SATPedimentoTasa
    {
        int idSATPedimento;

        public int IdSATPedimento
        {
            get { return idSATPedimento; }
            set { idSATPedimento = value; }
        }

        int idSATPedimentoTasa;

        public int IdSATPedimentoTasa
        {
            get { return idSATPedimentoTasa; }
            set { idSATPedimentoTasa = value; }
        }

        string claveContribucion;

        public string ClaveContribucion
        {
            get { return claveContribucion; }
            set { claveContribucion = value; }
        }

        string claveTipoTasa;

        public string ClaveTipoTasa
        {
            get { return claveTipoTasa; }
            set { claveTipoTasa = value; }
        }

        decimal importe;
        /// <summary>
        /// Marked Obsolete without the error flag, so code using Importe still builds but is
        /// flagged with a warning; the value is stored and returned unchanged.
        /// </summary>
        [Obsolete]
        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }

        string claveFormaPago;
        /// <summary>
        /// Same Obsolete marking as Importe, and ClaveFormaPago stays both readable and writable.
        /// </summary>
        [Obsolete]
        public string ClaveFormaPago
        {
            get { return claveFormaPago; }
            set { claveFormaPago = value; }
        }

        decimal tasaAplicable;

        /// <summary>
        /// Stored as a decimal exactly as set, with no range or scale enforced.
        /// </summary>
        public decimal TasaAplicable
        {
            get { return tasaAplicable; }
            set { tasaAplicable = value; }
        }
    }
}
