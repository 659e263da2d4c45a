/*
 * Holds one record as get/set properties over protected fields, derives from Generic and tags
 * IdMVPrecioPagado with KeyPropertyAttribute. IdMVInformacionCove carries the key name of
 * MVInformacionCove. Nothing here relates the currency, rate and total values to each other.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objecto de negocio: MVPrecioPagado
    /// </summary>    
    public class MVPrecioPagado : Generic
    {
        #region Miembros

        protected Int32 idMVPrecioPagado = -1;
        protected Int32 idMVInformacionCove = -1;
        /// <summary>
        /// fechaPago defaults to DateTime.Now at construction, so a payment created without an
        /// explicit date reports the creation moment rather than an empty date.
        /// </summary>
        protected DateTime fechaPago = DateTime.Now;
        /// <summary>
        /// Total is Nullable&lt;Decimal&gt; and starts null, while TipoCambio is a plain decimal
        /// starting at 0. A caller multiplying them must guard both, since null times a rate yields
        /// null and a rate of 0 yields 0.
        /// </summary>
        protected Nullable<Decimal> total = null;
        protected Int32 idTipoPago = -1;
        protected String especifique = null;
        /// <summary>
        /// The currency appears twice, as idTipoMoneda (-1 by default) and as tipoMoneda text
        /// (empty by default); they are separate fields, and setting one leaves the other
        /// unchanged.
        /// </summary>
        protected Int32 idTipoMoneda = -1;
        protected String tipoMoneda = String.Empty;
        protected DateTime createdDateML = DateTime.Now;
        protected DateTime modifiedDateML = DateTime.Now;
        protected decimal tipoCambio = 0;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>
        [KeyPropertyAttribute()]
        public Int32 IdMVPrecioPagado
        {
            get { return idMVPrecioPagado; }
            set { idMVPrecioPagado = value; }
        }
        public Int32 IdMVInformacionCove
        {
            get { return idMVInformacionCove; }
            set { idMVInformacionCove = value; }
        }
        public DateTime FechaPago
        {
            get { return fechaPago; }
            set { fechaPago = value; }
        }
        public Nullable<Decimal> Total
        {
            get { return total; }
            set { total = value; }
        }
        public Int32 IdTipoPago
        {
            get { return idTipoPago; }
            set { idTipoPago = value; }
        }
        public String Especifique
        {
            get { return especifique; }
            set { especifique = value; }
        }
        public DateTime CreatedDateML
        {
            get { return createdDateML; }
            set { createdDateML = value; }
        }
        public DateTime ModifiedDateML
        {
            get { return modifiedDateML; }
            set { modifiedDateML = value; }
        }

        public Int32 IdTipoMoneda
        {
            get { return idTipoMoneda; }
            set { idTipoMoneda = value; }
        }

        public decimal TipoCambio
        {
            get { return tipoCambio; }
            set { tipoCambio = value; }
        }

        public String TipoMoneda
        {
            get { return tipoMoneda; }
            set { tipoMoneda = value; }
        }

        #endregion
    }
}
