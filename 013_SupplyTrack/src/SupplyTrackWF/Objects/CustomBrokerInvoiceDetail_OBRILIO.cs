/*
 * Holds one detail line of an invoice as a serializable set of properties over protected fields,
 * with no logic beyond the getters. The two id properties report -1 for any stored value of zero
 * or less, and every other property returns exactly what was set. Each value is independent: Total
 * and Importe are stored as given and are not computed from PrecioUnitario, Cantidad or Impuesto.
 * IdFactura and NumeroFactura also appear on CustomBrokerInvoiceHeader_OBRILIO, where IdFactura
 * follows the same -1 rule.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// clase CustomBrokerInvoiceDetail_OBRILIO
    /// </summary>
    [Serializable] 
    public class CustomBrokerInvoiceDetail_OBRILIO
    {
        /// <summary>
        /// Any stored value of zero or less reads back as -1, so setting 0 yields -1, while a
        /// positive id such as 42 passes through unchanged. The field keeps the raw value, and
        /// runtime serialization of this [Serializable] class writes that raw field.
        /// </summary>
        public int IdDetalleFacturaServicio
        {
            get { return idDetalleFacturaServicio > 0 ? idDetalleFacturaServicio : -1; }
            set { idDetalleFacturaServicio = value; }
        }
        /// <summary>
        /// Follows the same rule as IdDetalleFacturaServicio: 0 or a negative value reads as -1.
        /// </summary>
        public int IdFactura
        {
            get { return idFactura > 0 ? idFactura : -1; }
            set { idFactura = value; }
        }
        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }
        /// <summary>
        /// Unlike the id properties, Item is not normalized: it defaults to -1, but a stored 0
        /// reads back as 0.
        /// </summary>
        public int Item
        {
            get { return item; }
            set { item = value; }
        }
        public string NombreServicio
        {
            get { return nombreServicio; }
            set { nombreServicio = value; }
        }
        public string DescripcionServicio
        {
            get { return descripcionServicio; }
            set { descripcionServicio = value; }
        }
        public decimal PrecioUnitario
        {
            get { return precioUnitario; }
            set { precioUnitario = value; }
        }
        public decimal Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }
        public decimal Impuesto
        {
            get { return impuesto; }
            set { impuesto = value; }
        }
        /// <summary>
        /// Stored as assigned. Nothing here derives it from the price, quantity or tax properties
        /// or checks it against them.
        /// </summary>
        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }
        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }
        public string Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }
        public string Patente
        {
            get { return patente; }
            set { patente = value; }
        }
        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }
        public string Aduana
        {
            get { return aduana; }
            set { aduana = value; }
        }
        public string Seccion
        {
            get { return seccion; }
            set { seccion = value; }
        }
        public string Contribucion
        {
            get { return contribucion; }
            set { contribucion = value; }
        }
        public bool Nacional
        {
            get { return nacional; }
            set { nacional = value; }
        }
        public bool Propio
        {
            get { return propio; }
            set { propio = value; }
        }

        #region miembros de CustomBrokerInvoiceDetail_OBRILIO

        /// <summary>
        /// Fields start at -1, empty strings, zero and false. The setters do not guard against
        /// null, so assigning null replaces an empty-string default.
        /// </summary>
        protected int idDetalleFacturaServicio = -1;
        protected int idFactura = -1;
        protected string numeroFactura= string.Empty;
        protected int item = -1;
        protected string nombreServicio = string.Empty;
        protected string descripcionServicio = string.Empty;
        protected decimal precioUnitario = 0.0m;
        protected decimal cantidad = 0.0m;
        protected decimal impuesto = 0.0m;
        protected decimal total = 0.0m;
        protected decimal importe = 0.0m;
        protected string observaciones = string.Empty;
        protected string patente = string.Empty;
        protected string numeroPedimento = string.Empty;
        protected string aduana = string.Empty;
        protected string seccion = string.Empty;
        protected string contribucion = string.Empty;
        protected bool nacional = false;
        protected bool propio = false;

        #endregion
    }
}
