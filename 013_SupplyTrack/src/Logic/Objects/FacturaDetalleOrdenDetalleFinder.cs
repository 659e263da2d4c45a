/*
 * Holds a set of lookup criteria as mutable properties, with no behaviour beyond storing them.
 * Numeric criteria start at -1, and the nullable fields start at null, meaning not set. The two
 * date properties translate between a null field and DateTime.MinValue in both directions.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for FacturaDetalleOrdenDetalleFinder
    /// </summary>
    public class FacturaDetalleOrdenDetalleFinder
    {

        #region Protected fields
        /// <summary>
        /// The -1 default marks an integer or decimal criterion as unset, so a real value of -1
        /// cannot be told apart from unset.
        /// </summary>
        protected int idDetalleFactura = -1;
        protected int idPartesXOrdenCompra = -1;
        protected decimal cantidad = -1;
        protected DateTime? fechaInicial = null;
        protected DateTime? fechaFinal = null;
        protected decimal cantidadEmbarcadaUMP = -1;
        protected int idReleaseDetail = -1;
        /// <summary>
        /// Nullable, so this criterion has three states: true, false, or not specified (null).
        /// </summary>
        protected bool? withRelease = null;
        protected int idRelease = -1;
        #endregion

        #region Public properties
        public int IdDetalleFactura
        {
            get { return idDetalleFactura; }
            set { idDetalleFactura = value; }
        }

        public int IdPartesXOrdenCompra
        {
            get { return idPartesXOrdenCompra; }
            set { idPartesXOrdenCompra = value; }
        }
        public decimal Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }
        public DateTime? FechaInicial
        {
            get
            {
                // An unset start date reads as DateTime.MinValue rather than null, so this getter
                // never returns null.
                if (!fechaInicial.HasValue)
                    return DateTime.MinValue;
                else
                    return this.fechaInicial;
            }
            // DateTime.MinValue is stored as null, mirroring the getter. Reading an unset value
            // and assigning it back therefore leaves the field null.
            set { this.fechaInicial = ((value == DateTime.MinValue) ? null : value); }
        }
        public DateTime? FechaFinal
        {
            get
            {
                // Same rule as FechaInicial: an unset end date reads as DateTime.MinValue.
                if (!fechaFinal.HasValue)
                    return DateTime.MinValue;
                else
                    return this.fechaFinal;
            }
            // A null value stays null, and DateTime.MinValue also becomes null, so both mean no
            // end date.
            set { this.fechaFinal = ((value == DateTime.MinValue) ? null : value); }
        }
        public decimal CantidadEmbarcadaUMP
        {
            get { return cantidadEmbarcadaUMP; }
            set { cantidadEmbarcadaUMP = value; }
        }
        public int IdReleaseDetail
        {
            get { return idReleaseDetail; }
            set { idReleaseDetail = value; }
        }
        public bool? WithRelease
        {
            get { return withRelease; }
            set { withRelease = value; }
        }
        public int IdRelease
        {
            get { return idRelease; }
            set { idRelease = value; }
        }
        #endregion
    }
}
