/*
 * Purchase-invoice data class that extends Factura with subsidiary, status and related fields,
 * following the same fields-behind-properties pattern. Several fields start at sentinels:
 * subsidiary ids at Int32.MinValue, statusERP, idFacturaP and statusCOVE at -1, and the nullable
 * date, transit flag and original invoice id at null. Its detail list starts null, unlike the base
 * list, and Url exposes a field that only gets its empty initializer here.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for Factura.
    /// </summary>
    [Serializable]
    public partial class FacturaCompra : Factura, IFlexField
    {
        /// <summary>
        /// Company and location subsidiary ids start at Int32.MinValue, matching the base class
        /// company id.
        /// </summary>
        protected int idCompanySubsidiary = Int32.MinValue;
        protected int idLocationSubsidiary = Int32.MinValue;
        /// <summary>
        /// statusERP, idFacturaP and statusCOVE start at -1 rather than at 0.
        /// </summary>
        protected int statusERP = -1;
        protected int idFacturaP = -1;
        /// <summary>
        /// Null until a review date is assigned.
        /// </summary>
        protected DateTime? fechaRevision = null;
        protected int statusCOVE = -1;
        /// <summary>
        /// bool? gives three states: null until set, then true or false.
        /// </summary>
        protected bool? transitType = null;
        /// <summary>
        /// This field and the FlexField1 property below hide the base members of the same name, so
        /// the two classes keep separate values and the one read depends on the static type of the
        /// reference.
        /// </summary>
        protected string flexField1 = String.Empty;
        private int _item;
        private string _numeroParteCompania;
        private string _adenda;
        /// <summary>
        /// Null until set, so callers must check before iterating; the base ListaDetalle is a
        /// separate list.
        /// </summary>
        protected System.Collections.Generic.IList<FacturaDetalleCompra> detalles = null;
        protected string url = String.Empty;
        protected string fullDescription = String.Empty;
        private string _claveDePedimento;
        private int? _idFacturaOriginal;
        private bool _fungeCertificadoOrigen;
        private string _numeroExportadorAutorizado;
        private bool _covExML;

        public int Item
        {
            get { return this._item; }
            set { this._item = value; }
        }

        public string NumeroParteCompania
        {
            get { return this._numeroParteCompania; }
            set { this._numeroParteCompania = value; }
        }

        public string Adenda
        {
            get { return this._adenda; }
            set { this._adenda = value; }
        }

        public System.Collections.Generic.IList<FacturaDetalleCompra> Detalles
        {
            get
            {
                return this.detalles;
            }
            set
            {
                this.detalles = value;
            }
        }
        public string Url
        {
            get
            {
                // Read-only; a null field is returned as an empty string, so callers never get
                // null from it.
                return (this.url == null) ? string.Empty : this.url;
            }
        }

        public string FullDescription
        {
            get {return fullDescription; }
            set { fullDescription = value; }
        }

        public int StatusERP
        {
            get {return statusERP; }
            set { statusERP = value; }
        }
        public int IdCompanySubsidiary
        {
            get { return idCompanySubsidiary; }
            set { idCompanySubsidiary = value; }
        }
        public int IdLocationSubsidiary
        {
            get { return idLocationSubsidiary; }
            set { idLocationSubsidiary = value; }
        }
        public int IdFacturaP
        {
            get{ return idFacturaP; }
            set{ idFacturaP = value; }
        }
        public DateTime? FechaRevision
        {
            get { return fechaRevision; }
            set { fechaRevision = value; }
        }
        public int StatusCOVE
        {
            get { return statusCOVE; }
            set { statusCOVE = value; }
        }

        public bool? TransitType
        {
            get { return transitType; }
            set { transitType = value; }
        }
        public string FlexField1
        {
            get { return flexField1; }
            set { flexField1 = value; }
        }

        public string ClavePedimento
        {
            get { return _claveDePedimento; }
            set { _claveDePedimento = value; }
        }

		/// <summary>
		/// Null when no original invoice id has been assigned.
		/// </summary>
		public int? IdFacturaOriginal
		{
			get { return _idFacturaOriginal; }
			set { _idFacturaOriginal = value; }
		}

        public bool FungeCertificadoOrigen
        {
            get { return _fungeCertificadoOrigen; }
            set { _fungeCertificadoOrigen = value; }
        }

        public string NumeroExportadorAutorizado
        {
            get { return _numeroExportadorAutorizado; }
            set { _numeroExportadorAutorizado = value; }
        }

        public bool COVExML
        {
            get { return _covExML; }
            set { _covExML = value; }
        }
    }
}
