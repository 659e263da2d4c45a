/*
 * Holds one account movement as a serializable set of fields behind properties. It uses -1 to mean
 * "no id", empty strings as the default text, and a null date to mean "no date". Several accessors
 * convert values on the way in or out, so what a caller reads back can differ from what it stored.
 * Ids of zero or less read as -1, a stored null date reads as DateTime.MinValue, and assigning
 * DateTime.MinValue stores null.
 */
using System;
namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_MovimientosCuentas")]
    public class Movimiento : Generic
    {
        #region Atributos
        protected int idMovimiento = -1;
        protected int idCuenta = -1;
        protected int idPedimento = -1;
        protected string referencia = string.Empty;
        protected DateTime? fecha = null;
        protected decimal importe = 0;
        protected string login = string.Empty;
        protected string tipo = string.Empty;
        protected string concepto = string.Empty;
        protected decimal saldo = 0;
        protected string mes = string.Empty;
        protected int idMovimientoP = -1;
        protected int idFactura = -1;
        protected string moneda = string.Empty;
        protected string numeroCuenta = string.Empty;
        protected string banco = string.Empty;
        protected string usuario = string.Empty;
        protected string entidad = string.Empty;
        protected decimal cantidad = 0;
        /// <summary>
        /// Unlike the other string fields, sFecha has no initializer and starts as null, and SFecha
        /// returns it without any null check.
        /// </summary>
        protected string sFecha;
        protected int idEntidadCuenta = -1;
        #endregion

        #region Propiedades
        /// <summary>
        /// This is the only property here marked with KeyProperty, and it returns the raw field. A
        /// stored 0 therefore reads back as 0, not -1.
        /// </summary>
        [KeyProperty]
        public int IdMovimiento
        {
            get { return idMovimiento; }
            set { idMovimiento = value; }
        }

        /// <summary>
        /// Only the getter guards against null, so the field can still hold null after a null
        /// assignment even though NumeroCuenta never reads as null.
        /// </summary>
        public string NumeroCuenta
        {
            get
            {
                if (numeroCuenta == null)
                    return string.Empty;
                return numeroCuenta; 
            }
            set { numeroCuenta = value; }
        }

        /// <summary>
        /// Banco converts null in both the setter and the getter, so after any assignment the field
        /// itself never holds null.
        /// </summary>
        public string Banco
        {
            get {
                if (banco == null)
                    return string.Empty;
                return banco; 
            }
            set {
                if (value == null)
                    banco = string.Empty;
                else
                    banco = value; }
        }

        public string Referencia
        {
            get { return referencia; }
            set { referencia = value; }
        }

        /// <summary>
        /// Null and DateTime.MinValue are treated as the same "no date" value. Assigning MinValue
        /// stores null, and a null field reads back as MinValue, so the getter never returns null.
        /// Code that needs "no date" should compare against MinValue rather than test HasValue.
        /// </summary>
        public DateTime? Fecha
        {
            get 
            {
                if (fecha == null)
                    return DateTime.MinValue;
                return fecha; 
            }
            set 
            {
                if(value == DateTime.MinValue)
                    fecha = null;
                else
                    fecha = value;
            }
        }

        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }

        public string Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }

        /// <summary>
        /// Any value of zero or below reads back as -1: assigning 0 or -5 yields -1, while
        /// assigning 7 yields 7. IdMovimientoP, IdFactura and IdPedimento follow the same rule.
        /// </summary>
        public int IdCuenta
        {
            get { return idCuenta>0 ? idCuenta : -1; }
            set { idCuenta = value; }
        }

        public string Mes
        {
            get { return mes; }
            set { mes = value; }
        }

        public int IdMovimientoP
        {
            get { return idMovimientoP>0 ? idMovimientoP : -1; }
            set { idMovimientoP = value; }
        }

        public int IdFactura
        {
            get { return idFactura>0 ? idFactura : -1; }
            set { idFactura = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        
        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public string Concepto
        {
            get { return concepto; }
            set { concepto = value; }
        }

        public int IdPedimento
        {
            get { return idPedimento>0 ? idPedimento : -1; }
            set { idPedimento = value; }
        }

        public decimal Saldo
        {
            get { return saldo; }
            set { saldo = value; }
        }

        public string Usuario
        {
            get { 
                return usuario; }
            set { 
                usuario = value; }
        }
        public string Entidad
        {
            get { return entidad; }
            set { entidad = value; }
        }
        public decimal Cantidad
        {
            get { return 
                cantidad; }
            set {
                cantidad = value; }
        }
        public string SFecha
        {
            get { return sFecha; }
            set { sFecha = value; }
        }

        /// <summary>
        /// Unlike the other ids, IdEntidadCuenta skips the positive check, so an assigned 0 reads
        /// back as 0.
        /// </summary>
        public int IdEntidadCuenta
        {
            get
            {
                return idEntidadCuenta;
            }
            set
            {
                idEntidadCuenta = value;
            }
        }

        #endregion
    }
}
