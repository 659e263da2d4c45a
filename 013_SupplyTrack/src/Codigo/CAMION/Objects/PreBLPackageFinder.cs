namespace SupplyTrack.Objects
{

    /// <summary>
    /// Datos para búsquedas de Bultos
    /// </summary>
    public class PreBLPackageFinder
    {
        #region Properties

        /// <summary>
        /// Id Bulto
        /// </summary>
        public int IdPreBLPackage
        {
            get
            {
                return this.idPreBLPackage;
            }
            set
            {
                this.idPreBLPackage = value;
            }
        }

        /// <summary>
        /// Identificador de packing list
        /// </summary>
        public int IdPrePackingList
        {
            get
            {
                return this.idPrePackingList;
            }
            set
            {
                this.idPrePackingList = value;
            }
        }

        /// <summary>
        /// Id Detalle de factura
        /// </summary>
        public int IdInvoiceDetail
        {
            get
            {
                return this.idInvoiceDetail;
            }
            set
            {
                this.idInvoiceDetail = value;
            }
        }

        /// <summary>
        /// Id Detalle de liberación
        /// </summary>
        public int IdReleaseDetail
        {
            get
            {
                return this.idReleaseDetail;
            }
            set
            {
                this.idReleaseDetail = value;
            }
        }

        /// <summary>
        /// Id Factura
        /// </summary>
        public int IdInvoice
        {
            get
            {
                return this.idInvoice;
            }
            set
            {
                this.idInvoice = value;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Identificador de packing list
        /// </summary>
        protected int idPrePackingList = -1;

        /// <summary>
        /// Identificador Bulto
        /// </summary>
        protected int idPreBLPackage = -1;

        /// <summary>
        /// Id de Detalle factura
        /// </summary>
        protected int idInvoiceDetail = -1;

        /// <summary>
        /// Id de Detalle de liberación
        /// </summary>
        protected int idReleaseDetail = -1;

        /// <summary>
        /// Id de factura
        /// </summary>
        protected int idInvoice = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PreBLPackageFinder()
        {
        }

        #endregion
    }
}
