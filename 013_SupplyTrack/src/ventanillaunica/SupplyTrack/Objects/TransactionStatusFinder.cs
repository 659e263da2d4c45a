/*
 * Holds order, order detail and transport document ids plus a culture string as lookup filters,
 * each read and written through a plain property.
 */
namespace SupplyTrack.Objects
{
    public class TransactionStatusFinder
    {
        /// <summary>
        /// The three ids have no initializer, so they start at 0 rather than the -1 used by the
        /// other finders here. Only culture starts with a value, an empty string.
        /// </summary>
        private int idOrden;
        private int idOrdenDetail;
        private string culture = string.Empty;
        private int idTransportDocument;

        public TransactionStatusFinder()
        {

        }

        public int IdOrden
        {
            get
            {
                return idOrden;
            }
            set
            {
                idOrden = value;
            }
        }

        public int IdOrdenDetail
        {
            get
            {
                return idOrdenDetail;
            }
            set
            {
                idOrdenDetail = value;
            }
        }

        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }

        public int IdTransportDocument
        {
            get
            {
                return idTransportDocument;
            }
            set
            {
                idTransportDocument = value;
            }
        }
    }
}
