/*
 * Carries a set of optional flags and ids that all start null. Null, false and true are therefore
 * three distinct states for each flag, and a null id differs from any number.
 */
using System;

using System.Web;

namespace SupplyTrack.Objects
{
    public class RelationshipParam
    {
        protected bool? pST_FacturaXOrdenCompra = null;
        public Boolean? ST_FacturaXOrdenCompra
        {
            get { return pST_FacturaXOrdenCompra; }
            set { pST_FacturaXOrdenCompra = value; }
        }

        protected bool? pST_Release = null;
        public Boolean? ST_Release
        {
            get { return pST_Release; }
            set { pST_Release = value; }
        }
        protected bool? pST_Transaction = null;
        public Boolean? ST_Transaction
        {
            get { return pST_Transaction; }
            set { pST_Transaction = value; }
        }
        
        protected bool? pST_DocumentReference = null;
        public Boolean? ST_DocumentReference
        {
            get { return pST_DocumentReference; }
            set { pST_DocumentReference = value; }
        }

        /// <summary>
        /// These four, and IdReleaseDetail below, are public fields rather than properties.
        /// Anything that reads members only as properties, such as reflection through GetProperties
        /// or data binding, will not see them.
        /// </summary>
        public bool? ST_OrdenCompraDetalle;

        public bool? ST_DetalleFactura;

        public int? IdOrderDetail;

        public int? IdInvoiceDetail;
        
        protected bool? pST_ReleaseDetail = null;
        public Boolean? ST_ReleaseDetail
        {
            get { return pST_ReleaseDetail; }
            set { pST_ReleaseDetail = value; }
        }

        public int? IdReleaseDetail;
    }
}
