/*
 * Carries a set of optional values (ids, texts, a date range and a flag) and has no methods beyond
 * property access. Entries that were never set sit at -1, an empty string, null for the two dates,
 * or false. Most id properties fold zero and negatives into -1 on both set and get, but
 * IdTPSInvoice folds only in its setter and IdAnexo not at all.
 */
using System;

namespace SupplyTrack.Objects
{
    public class TPSInvoiceFinder
    {
        #region Constructores
        public TPSInvoiceFinder() { }
        /// <summary>
        /// Writes the field directly and skips the setter's check: new TPSInvoiceFinder(0) leaves 0
        /// in the field and IdTPSInvoice then returns 0, while assigning IdTPSInvoice = 0 would
        /// store -1.
        /// </summary>
        public TPSInvoiceFinder(int idTPSInvoice)
        {
            this.idTPSInvoice = idTPSInvoice;
        }
        #endregion
        #region Atributos

        protected int idTPSInvoice = -1;
        protected int idUbicacionProveedor = -1;
        protected int idUbicacionCliente = -1;
        protected int idCompania = -1;
        protected int idEntidadElaboro = -1;
        protected string numeroFactura = string.Empty;
        protected DateTime? fechaInicio = null;
        protected DateTime? fechaFin = null;
        protected int idMoneda = -1;
        protected string noControl = string.Empty;
        protected string proveedorNombre = string.Empty;
        /// <summary>
        /// Starts empty and is stored as given; nothing here checks it against culture names.
        /// </summary>
        protected string culture = string.Empty;
        protected bool abailableToRelate = false;
        protected int idAnexo = -1;
        protected string serviceNumber = string.Empty;

        #endregion

        #region Propiedades
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public int IdTPSInvoice
        {
            // No folding on read, so the getter returns exactly what the field holds, including a
            // non-positive value passed to the constructor.
            get { return idTPSInvoice; }
            set { idTPSInvoice = value > 0 ? value : -1; }
        }
        public int IdUbicacionProveedor
        {
            get { return idUbicacionProveedor > 0 ? idUbicacionProveedor : -1; }
            set { idUbicacionProveedor = value > 0 ? value : -1; }
        }

        public int IdUbicacionCliente
        {
            get { return idUbicacionCliente > 0 ? idUbicacionCliente : -1; }
            set { idUbicacionCliente = value > 0 ? value : -1; }
        }

        public int IdCompania
        {
            get { return idCompania > 0 ? idCompania : -1; }
            set { idCompania = value > 0 ? value : -1; }
        }

        public int IdEntidadElaboro
        {
            get { return idEntidadElaboro > 0 ? idEntidadElaboro : -1; }
            set { idEntidadElaboro = value > 0 ? value : -1; }
        }

        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }

        /// <summary>
        /// Both dates are nullable and start as null; nothing here checks that FechaInicio comes
        /// before FechaFin, and either one can be set without the other.
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return fechaInicio; }
            set { fechaInicio = value; }
        }

        public DateTime? FechaFin
        {
            get { return fechaFin; }
            set { fechaFin = value; }
        }

        public int IdMoneda
        {
            get { return idMoneda > 0 ? idMoneda : -1; }
            set { idMoneda = value > 0 ? value : -1; }
        }

        public string NoControl
        {
            get { return noControl; }
            set { noControl = value; }
        }

        public string ProveedorNombre
        {
            get { return proveedorNombre; }
            set { proveedorNombre = value; }
        }

        public bool AbailableToRelate
        {
            get { return abailableToRelate; }
            set { abailableToRelate = value; }
        }

        /// <summary>
        /// IdAnexo has no folding on either side, so 0 and negatives are kept as given, unlike the
        /// other id properties in this class.
        /// </summary>
        public int IdAnexo
        {
            get { return idAnexo; }
            set { idAnexo = value; }
        }

        public string ServiceNumber
        {
            get { return serviceNumber; }
            set { serviceNumber = value; }
        }
        #endregion
    }
}
