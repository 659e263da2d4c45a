using System;
using Brimelor.Shared;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Relacion de facturas y ordenes de compra
    /// </summary>
    [Serializable]
    [SupplyTrackTable("ST_FacturaXOrdenCompra")]
    public class InvoiceXPurchaseOrder : Generic
    {
        #region Atributes
        /// <summary>
        /// Es el id de la detalle factura
        /// </summary>
        protected Int32 idInvoiceDetail = -1;
        /// <summary>
        /// Es el id de la detalle orden de compra
        /// </summary>
        protected Int32 idOrderDetail = -1;
        /// <summary>
        /// Es el cantidad
        /// </summary>
        protected decimal quantity = 0.0M;
        /// <summary>
        /// Es el cantidad
        /// </summary>
        protected decimal shippedQuantityUMP = 0.0M;
        /// <summary>
        /// Es la fecha de aplicacion
        /// </summary>
        protected DateTime applicationDate;
        /// <summary>
        /// Es el identificador de la release detalle
        /// </summary>
        protected Int32 idReleaseDetail = -1;
        /// <summary>
        /// Es el identificador del max min detalle
        /// </summary>
        protected Int32 idMaxMinEvent = -1;
        /// <summary>
        /// Numero de factura
        /// </summary>
        protected string invoiceNumber = string.Empty;
        /// <summary>
        /// Numero de orden de compra
        /// </summary>
        protected string orderNumber = string.Empty;
        /// <summary>
        /// Numero de release
        /// </summary>
        protected string releaseNumber = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Identificador de la invoice
        /// </summary>
        protected Int32 idInvoice = -1;

        /// <summary>
        /// Identificador de la orden de compra
        /// </summary>
        protected Int32 idOrder = -1;

        /// <summary>
        /// Identificador del release
        /// </summary>
        protected Int32 idRelease = -1;

        /// <summary>
        /// Item en el orden de la compra
        /// </summary>
        protected Int32 orderItemNumber = -1;
        /// <summary>
        /// Identificador del detalle de factura
        /// </summary>
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }
        /// <summary>
        /// Identificador del detalle de orden de compra
        /// </summary>
        public int IdOrderDetail
        {
            get { return idOrderDetail; }
            set { idOrderDetail = value; }
        }
        /// <summary>
        /// Cantidad
        /// </summary>
        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        /// <summary>
        /// Fecha de aplicacion
        /// </summary>
        public DateTime ApplicationDate
        {
            get { return applicationDate; }
            set { applicationDate = value; }
        }
        /// <summary>
        /// Quantity in UMP
        /// </summary>
        public decimal ShippedQuantityUMP
        {
            get { return shippedQuantityUMP; }
            set { shippedQuantityUMP = value; }
        }
        /// <summary>
        /// Identificador de la release detalle
        /// </summary>
        public int IdReleaseDetail
        {
            get { return idReleaseDetail; }
            set { idReleaseDetail = value; }
        }
        /// <summary>
        /// Identificador del max min detalle
        /// </summary>
        public int IdMaxMinEvent
        {
            get { return idMaxMinEvent; }
            set { idMaxMinEvent = value; }
        }

        /// <summary>
        /// Numero de factura
        /// </summary>
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }
        /// <summary>
        /// Numero de orden de compra
        /// </summary>
        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }
        /// <summary>
        /// Numero de release
        /// </summary>
        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }

        /// <summary>
        /// Identificador de la invoice
        /// </summary>
        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }

        /// <summary>
        /// Identificador de la orden de compra
        /// </summary>
        public int IdOrder
        {
            get { return idOrder; }
            set { idOrder = value; }
        }

        /// <summary>
        /// Identificador del release
        /// </summary>
        public int IdRelease
        {
            get { return idRelease; }
            set { idRelease = value; }
        }

        /// <summary>
        /// Item en el orden de la compra
        /// </summary>
        public int OrderItemNumber
        {
            get { return orderItemNumber; }
            set { orderItemNumber = value; }
        }

        #endregion
    }
}
