/*
 * Holds movement search criteria as read/write properties over protected fields. No member acts on
 * these values except the Culture setter, which trims its input.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MovimientoFinder
    {
        public int IdMovimiento
        {
            set { idMovimiento = value; }
            get { return idMovimiento; }
        }

        public int IdEntidadCuenta
        {
            set { idEntidadCuenta = value; }
            get { return idEntidadCuenta; }
        }

        public bool Activo
        {
            set { activo = value; }
            get { return activo; }
        }

        public string Tipo
        {
            set { tipo = value; }
            get { return tipo; }
        }

        public string Culture
        {
            // Keeps only the first two characters, so "es-MX" becomes "es". A one-character or
            // empty value is stored as string.Empty.
            set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
            get { return culture; }
        }

        public int IdMovimientoP
        {
            set { idMovimientoP = value; }
            get { return idMovimientoP; }
        }

        public int IdFactura
        {
            set { idFactura = value; }
            get { return idFactura; }
        }

        public bool SaldoDisponible
        {
            set { saldoDisponible = value; }
            get { return saldoDisponible; }
        }

        public int IdCuenta
        {
            set { idCuenta = value; }
            get { return idCuenta; }
        }

        public string Mes
        {
            set { mes = value; }
            get { return mes; }
        }

        public string Year
        {
            set { year = value; }
            get { return year; }
        }

        public DateTime? FromDate
        {
            set { fromDate = value; }
            get { return fromDate; }
        }

        public DateTime? ToDate
        {
            set { toDate = value; }
            get { return toDate; }
        }

        /// <summary>
        /// The three id fields start at -1 rather than 0, and activo starts true, so an unset
        /// finder differs from one given an id of 0 or set inactive.
        /// </summary>
        protected int idMovimiento = -1;
        protected int idEntidadCuenta = -1;
        protected bool activo = true;

        protected string tipo = string.Empty;
        protected string culture = string.Empty;

        protected int idMovimientoP = -1;
        protected int idFactura = -1;
        protected bool saldoDisponible = false;
        /// <summary>
        /// Unlike the ids above, idCuenta has no initializer and so starts at 0, while mes and year
        /// start as null rather than string.Empty.
        /// </summary>
        protected int idCuenta;
        protected string mes;
        protected string year;
        /// <summary>
        /// Both date bounds start as null until a caller assigns them.
        /// </summary>
        protected DateTime? fromDate = null;
        protected DateTime? toDate = null;
    }
}
