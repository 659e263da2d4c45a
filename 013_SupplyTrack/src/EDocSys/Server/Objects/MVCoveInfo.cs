/*
 * Carries one set of values as get/set properties over protected fields and derives from Generic.
 * Text fields start as null rather than empty, the two amounts start at 0 and Vinculo starts
 * false, so callers reading strings from a new instance get null.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objecto de negocio: MVCoveInfo
    /// </summary>  
    public class MVCoveInfo : Generic
    {
        #region Miembros

        protected String cove = null;
        protected String idproveedor = null;
        protected String facturas = null;
        /// <summary>
        /// Total and TotalDolares are decimal, so amounts keep exact base-10 digits; 0 is also what
        /// a new instance reports, indistinguishable from a real zero amount.
        /// </summary>
        protected decimal total = 0;
        protected decimal totalDolares = 0;
        /// <summary>
        /// IdMoneda, IdIncoterm and IdMetodoValoracion are strings here, while MVInformacionCove
        /// types its currency and valuation ids as Nullable&lt;Int32&gt;, so moving values between
        /// the two needs a conversion.
        /// </summary>
        protected String idMoneda = null;
        protected String idIncoterm = null;
        protected String idMetodoValoracion = null;
        protected bool vinculo = false;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>
        public String Cove
        {
            get { return cove; }
            set { cove = value; }
        }
        public String IdProveedor
        {
            get { return idproveedor; }
            set { idproveedor = value; }
        }
        public String Facturas
        {
            get { return facturas; }
            set { facturas = value; }
        }
        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }
        public decimal TotalDolares
        {
            get { return totalDolares; }
            set { totalDolares = value; }
        }
        public bool Vinculo
        {
            get { return vinculo; }
            set { vinculo = value; }
        }

        public String IdMoneda
        {
            get { return idMoneda; }
            set { idMoneda = value; }
        }

        public String IdIncoterm
        {
            get { return idIncoterm; }
            set { idIncoterm = value; }
        }

        public String IdMetodoValoracion
        {
            get { return idMetodoValoracion; }
            set { idMetodoValoracion = value; }
        }

        #endregion
    }
}
