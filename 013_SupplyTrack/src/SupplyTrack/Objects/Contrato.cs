/*
 * Holds one contract record as plain properties under the ST_Contratos table name: a number, a
 * buyer, start and end dates, and ids for the entity, incoterm, payment form, currency and
 * destination location alongside their text forms. Getters normalize what is stored, so callers
 * see -1 for unset ids, DateTime.MinValue for unset dates, and an empty string instead of null for
 * the text fields that check it.
 */
using System;

namespace SupplyTrack.Objects
{
    [SupplyTrackTable("ST_Contratos")]
    public class Contrato : Generic
    {
        [KeyProperty]
        public int IdContrato
        {
            // Any stored value of zero or below reads back as -1, so a default int of 0 and an
            // explicit -1 both look unset; the setter stores the raw value.
            get { return idContrato > 0 ? idContrato : -1; }
            set { idContrato = value; }
        }

        public int IdEntidad
        {
            get { return idEntidad > 0 ? idEntidad : -1; }
            set { idEntidad = value; }
        }

        public string Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        public DateTime? FechaInicial
        {
            // The getter never yields null: an empty field reads as DateTime.MinValue, and the
            // setter turns MinValue back into null, so reading an unset date and assigning it back
            // leaves it unset.
            get { return fechaInicial.HasValue ? fechaInicial : DateTime.MinValue; }
            set { fechaInicial = value == DateTime.MinValue ? (DateTime?)null : value; }
        }

        public DateTime? FechaFinal
        {
            get { return fechaFinal.HasValue ? fechaFinal : DateTime.MinValue; }
            set { fechaFinal = value == DateTime.MinValue ? (DateTime?)null : value; }
        }

        public string Comprador
        {
            // Null is folded to an empty string on both write and read, so callers can concatenate
            // or compare without a null check.
            get { return comprador == null ? string.Empty : comprador; }
            set { comprador = value == null ? string.Empty : value; }
        }

        public int IdIncoterm
        {
            get { return idIncoterm > 0 ? idIncoterm : -1; }
            set { idIncoterm = value; }
        }

        public int IdFormaPago
        {
            get { return idFormaPago > 0 ? idFormaPago : -1; }
            set { idFormaPago = value; }
        }

        public int IdMoneda
        {
            get { return idMoneda > 0 ? idMoneda : -1; }
            set { idMoneda = value; }
        }

        public int IdUbicacionDestino
        {
            get { return idUbicacionDestino > 0 ? idUbicacionDestino : -1; }
            set { idUbicacionDestino = value; }
        }

        public string FormaPago
        {
            get { return formaPago == null ? string.Empty : formaPago; }
            set { formaPago = value == null ? string.Empty : value; }
        }

        public string Moneda
        {
            get { return moneda == null ? string.Empty : moneda; }
            set { moneda = value == null ? string.Empty : value; }
        }

        public string Incoterm
        {
            get { return incoterm == null ? string.Empty : incoterm; }
            set { incoterm = value == null ? string.Empty : value; }
        }

        public string Ubicacion
        {
            get { return ubicacion == null ? string.Empty : ubicacion; }
            set { ubicacion = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// The initializers match the markers the getters produce: -1 for ids, null for dates and
        /// empty strings for text.
        /// </summary>
        protected int idContrato = -1;
        protected int idEntidad = -1;
        protected string numero = string.Empty;
        protected DateTime? fechaInicial = null;
        protected DateTime? fechaFinal = null;
        protected string comprador = string.Empty;
        protected int idIncoterm = -1;
        protected int idFormaPago = -1;
        protected int idMoneda = -1;
        protected int idUbicacionDestino = -1;
        protected string formaPago = string.Empty;
        protected string moneda = string.Empty;
        protected string incoterm = string.Empty;
        protected string ubicacion = string.Empty;
    }
}
