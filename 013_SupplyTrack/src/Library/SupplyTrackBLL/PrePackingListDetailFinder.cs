/*
 * Bag of search values for pre packing list detail records: four ids, two decimal quantities and a
 * Culture string. Nothing here reads the values, so the code that receives the object decides how
 * defaults are treated.
 */
namespace SupplyTrack.Objects
{
    public class PrePackingListDetailFinder
    {
        #region Attributes
        /// <summary>
        /// Every id field starts at -1 and each quantity at zero, so a new finder carries those
        /// values for any criterion the caller leaves alone.
        /// </summary>
        int idPrePackingListDetail = -1;
        int idPrePackingList = -1;
        int idInvoiceDetail = -1;
        decimal cantidadUMP = 0;
        decimal cantidadsinEmpaque = 0;
        int idDetalleOrden = -1;
        int idReleaseDetail = -1;
        #endregion

        #region Properties
        public string Culture { get; set; }
        #endregion

        #region Constructors
        public PrePackingListDetailFinder()
        {
            // Starts empty rather than null, so readers get a non-null string unless a caller
            // assigns null.
            this.Culture = string.Empty;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Despite sitting in the Methods region, these are plain pass-through properties over the
        /// fields above; setting an id back to -1 restores its starting value.
        /// </summary>
        public int IdPrePackingListDetail
        {
            get { return this.idPrePackingListDetail; }
            set { this.idPrePackingListDetail = value; }
        }

        public int IdPrePackingList
        {
            get { return this.idPrePackingList; }
            set { this.idPrePackingList = value; }
        }

        public int IdInvoiceDetail
        {
            get { return this.idInvoiceDetail; }
            set { this.idInvoiceDetail = value; }
        }

        public decimal CantidadUMP
        {
            get { return this.cantidadUMP; }
            set { this.cantidadUMP = value; }
        }

        public decimal CantidadsinEmpaque
        {
            get { return this.cantidadsinEmpaque; }
            set { this.cantidadsinEmpaque = value; }
        }

        public int IdDetalleOrden
        {
            get { return this.idDetalleOrden; }
            set { this.idDetalleOrden = value; }
        }

        public int IdReleaseDetail
        {
            get { return this.idReleaseDetail; }
            set { this.idReleaseDetail = value; }
        }
        #endregion
    }
}
