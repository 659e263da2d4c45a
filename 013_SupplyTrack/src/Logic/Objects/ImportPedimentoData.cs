/*
 * Describes one invoice detail line in a response, with delivery number, invoice item, brand,
 * model, submodel and country of origin, plus an array of ImportPedimentoData entries. Every
 * property passes straight through to its field. The System.Xml.Serialization attributes decide
 * which members are written when the object is serialized and under what element name.
 */
namespace SupplyTrack.Objects
{
    public class ImportPedimentoDataResponseDetail
    {
        #region Constructors

        public ImportPedimentoDataResponseDetail()
        {
        }
        #endregion

        #region Getters and Setters
        /// <summary>
        /// XmlIgnore keeps this id out of the XML in both directions, so it is never written, and
        /// after deserializing it keeps its -1 default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int IdDetalleFactura
        {
            get { return idDetalleFactura; }
            set { idDetalleFactura = value; }
        }
        public string DeliveryNumber
        {
            get { return deliveryNumber; }
            set { deliveryNumber = value; }
        }
        public int InvoiceItem
        {
            get { return invoiceItem; }
            set { invoiceItem = value; }
        }
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }
        public string Model
        {
            get { return model; }
            set { model = value; }
        }
        public string SubModel
        {
            get { return submodel; }
            set { submodel = value; }
        }
        public string CountryOfOrigin
        {
            get { return countryOfOrigin; }
            set { countryOfOrigin = value; }
        }
        /// <summary>
        /// XmlElement on an array, with no wrapper attribute, makes the serializer write each entry
        /// as a repeated lstImportPedimentoData element directly inside this detail rather than
        /// nesting them under one container element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("lstImportPedimentoData")]
        public ImportPedimentoData[] lstImportPedimentoData
        {
            get { return _lstImportPedimentoData; }
            set { _lstImportPedimentoData = value; }
        }
        #endregion

        #region Attributes
        private int idDetalleFactura = -1;
        private string deliveryNumber = string.Empty;
        private int invoiceItem = -1;
        private string brand = string.Empty;
        private string model = string.Empty;
        private string submodel = string.Empty;
        private string countryOfOrigin = string.Empty;
        /// <summary>
        /// Starts null rather than as an empty array, so readers must check for null before
        /// iterating.
        /// </summary>
        private ImportPedimentoData[] _lstImportPedimentoData = null;

        #endregion
    }
}
