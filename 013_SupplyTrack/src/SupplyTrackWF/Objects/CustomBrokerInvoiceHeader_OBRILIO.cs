/*
 * Holds the header of an invoice as a serializable set of properties over protected fields. It
 * shares IdFactura and NumeroFactura with the detail class. IdFactura is the only property with
 * logic: any stored value of zero or less reads back as -1. Amounts, exchange values and totals
 * are kept exactly as assigned, and no setter validates its input or derives one value from
 * another. An instance that is never populated has DateTime.MinValue as its date, zero in every
 * decimal and empty strings.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// clase CustomBrokerInvoiceHeader_OBRILIO
    /// </summary>
    [Serializable] 
    public class CustomBrokerInvoiceHeader_OBRILIO
    {
        public int IdFactura
        {
            // Both the -1 default and any stored 0 or negative value read as -1, so a single test
            // for -1 detects a missing id. A positive id such as 42 passes through unchanged.
            get { return idFactura > 0 ? idFactura : -1; }
            set { idFactura = value; }
        }
        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }
        public string Comprador
        {
            get { return comprador; }
            set { comprador = value; }
        }
        public string RFCProveedor
        {
            get { return rFCProveedor; }
            set { rFCProveedor = value; }
        }
        public string RazonSocialProveedor
        {
            get { return razonSocialProveedor; }
            set { razonSocialProveedor = value; }
        }
        /// <summary>
        /// Reads DateTime.MinValue until assigned, so comparing against it tells an unset date from
        /// a real one.
        /// </summary>
        public DateTime FechaFactura
        {
            get { return fechaFactura; }
            set { fechaFactura = value; }
        }
        public string Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }
        public string FormaPago
        {
            get { return formaPago; }
            set { formaPago = value; }
        }
        /// <summary>
        /// TipoCambio, FactorMoneda and ValorDolar are separate stored values. The class does not
        /// convert between them or relate them to Total.
        /// </summary>
        public decimal TipoCambio
        {
            get { return tipoCambio; }
            set { tipoCambio = value; }
        }
        public decimal FactorMoneda
        {
            get { return factorMoneda; }
            set { factorMoneda = value; }
        }
        public string Banco
        {
            get { return banco; }
            set { banco = value; }
        }
        public decimal ValorDolar
        {
            get { return valorDolar; }
            set { valorDolar = value; }
        }
        public string Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }
        public string NoControl
        {
            get { return noControl; }
            set { noControl = value; }
        }
        public decimal Impuestos
        {
            get { return impuestos; }
            set { impuestos = value; }
        }
        public decimal Retenciones
        {
            get { return retenciones; }
            set { retenciones = value; }
        }
        public decimal Anticipos
        {
            get { return anticipos; }
            set { anticipos = value; }
        }
        /// <summary>
        /// Stored as assigned. It is not recalculated from Impuestos, Retenciones, Anticipos or
        /// ValorServicios.
        /// </summary>
        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }
        public string Contrato
        {
            get { return contrato; }
            set { contrato = value; }
        }
        public decimal ValorServicios
        {
            get { return valorServicios; }
            set { valorServicios = value; }
        }

        #region miembros de CustomBrokerInvoiceHeader_OBRILIO

        /// <summary>
        /// These defaults hold only until a setter runs. The string setters accept null, which
        /// replaces the empty-string default.
        /// </summary>
        protected int idFactura = -1;
        protected string numeroFactura = string.Empty;
        protected string comprador = string.Empty;
        protected string rFCProveedor = string.Empty;
        protected string razonSocialProveedor = string.Empty;
        protected DateTime fechaFactura = DateTime.MinValue;
        protected string moneda = string.Empty;
        protected string formaPago = string.Empty;
        protected decimal tipoCambio = 0.0m;
        protected decimal factorMoneda = 0.0m;
        protected string banco = string.Empty;
        protected decimal valorDolar = 0.0m;
        protected string observaciones = string.Empty;
        protected string noControl = string.Empty;
        protected decimal impuestos = 0.0m;
        protected decimal retenciones = 0.0m;
        protected decimal anticipos = 0.0m;
        protected decimal total = 0.0m;
        protected string contrato = string.Empty;
        protected decimal valorServicios = 0.0m;

        #endregion
    }
}
