/*
 * Extends Orden with sales-order fields such as seller, authorization, requisition, revision and
 * print dates, and single part and entity details, and implements IFlexField. The object is marked
 * Serializable. The constructor runs the base constructor and then clears the inherited compra
 * flag. Every property except Vendedor stores and returns its field unchanged.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class OrdenVenta : Orden, IFlexField
    {
        /// <summary>
        /// base() runs before the body, so the false assigned here replaces any compra value the
        /// Orden constructor set.
        /// </summary>
        public OrdenVenta()
            : base()
        {
            compra = false;
        }

        /// <summary>
        /// Null is normalized in both directions: setting null stores "", and the getter returns
        /// String.Empty if the protected field was set to null directly, so reads never return
        /// null.
        /// </summary>
        public string Vendedor
        {
            set { vendedor = value == null ? "" : value; }
            get { return vendedor == null ? String.Empty : vendedor; }
        }

        public string UserNameAuthorization
        {
            set { userNameAuthorization = value; }
            get { return userNameAuthorization; }
        }

        public string Authorized
        {
            set { authorized = value; }
            get { return authorized; }
        }

        /// <summary>
        /// tipoParte has no initializer, so it reads as '\0' until a value is assigned.
        /// </summary>
        public char TipoParte
        {
            set { tipoParte = value; }
            get { return tipoParte; }
        }

        public string NoRequisicion
        {
            set { noRequisicion = value; }
            get { return noRequisicion; }
        }

        public string Area
        {
            set { area = value; }
            get { return area; }
        }

        public DateTime? FechaRevision
        {
            set { fechaRevision = value; }
            get { return fechaRevision; }
        }

        public DateTime? FechaImpresion
        {
            set { fechaImpresion = value; }
            get { return fechaImpresion; }
        }

        public string Solicitante
        {
            set { solicitante = value; }
            get { return solicitante; }
        }

        public string CustomerLocationNumber
        {
            set { customerLocationNumber = value; }
            get { return customerLocationNumber; }
        }

        public string NumParte
        {
            set { numParte = value; }
            get { return numParte; }
        }

        public string DescParte
        {
            set { descParte = value; }
            get { return descParte; }
        }

        public decimal CantidadOrden
        {
            set { cantidadOrden = value; }
            get { return cantidadOrden; }
        }

        public string NombreUM
        {
            set { nombreUM = value; }
            get { return nombreUM; }
        }

        public string NumEntidad
        {
            set { numEntidad = value; }
            get { return numEntidad; }
        }

        public string RazonSocialEnt
        {
            set { razonSocialEnt = value; }
            get { return razonSocialEnt; }
        }

        public string FlexField1
        {
            set { flexField1 = value; }
            get { return flexField1; }
        }

        public int IdOrderDetail
        {
            set { idOrderDetail = value; }
            get { return idOrderDetail; }
        }

        protected char tipoParte;
        /// <summary>
        /// The header strings start as String.Empty, so they read as empty rather than null until
        /// set. Only vendedor is guarded against later null assignment.
        /// </summary>
        protected String vendedor = String.Empty;
        protected String userNameAuthorization = String.Empty;
        protected String authorized = String.Empty;
        protected String noRequisicion = String.Empty;
        protected String area = String.Empty;
        /// <summary>
        /// Both dates stay null until set. Their properties pass null through, with no
        /// DateTime.MinValue mapping.
        /// </summary>
        protected DateTime? fechaRevision = (DateTime?)null;
        protected DateTime? fechaImpresion = (DateTime?)null;
        protected string solicitante = string.Empty;
        protected string customerLocationNumber = string.Empty;
        protected String flexField1 = string.Empty;
        /// <summary>
        /// The part, unit and entity strings start as null, not empty, so callers must handle null
        /// for these. cantidadOrden and idOrderDetail start at 0.
        /// </summary>
        protected string numParte = null;
        protected string descParte = null;
        protected decimal cantidadOrden = 0;
        protected string nombreUM = null;
        protected string numEntidad = null;
        protected string razonSocialEnt = null;
        protected int idOrderDetail = 0;
    }
}
