/*
 * Holds one record that derives from Generic and tags IdInvoiceMerchandiseTrafico with
 * KeyPropertyAttribute. IdInvoiceXShipmentTrafico and IdInvoice are nullable, but
 * IdShipmentTrafico is a plain int that reads 0 until set.
 */
using IBatisNet.DataMapper;
namespace SupplyTrack.Objects
{
    public class InvoiceMerchandiseTrafico : Generic
    {
        /// <summary>
        /// Nullable, so null stays distinct from 0.
        /// </summary>
        private int? _IdInvoiceXShipmentTrafico;
        public int? IdInvoiceXShipmentTrafico { get { return _IdInvoiceXShipmentTrafico; } set { _IdInvoiceXShipmentTrafico = value; } }
        private int? _IdInvoice;
        public int? IdInvoice { get { return _IdInvoice; } set { _IdInvoice = value; } }
        private int _IdShipmentTrafico;
        public int IdShipmentTrafico { get { return _IdShipmentTrafico; } set { _IdShipmentTrafico = value; } }
        private string _InvoiceSubdivision;
        public string InvoiceSubdivision { get { return _InvoiceSubdivision; } set { _InvoiceSubdivision = value; } }

        [KeyPropertyAttribute]
        public int IdInvoiceMerchandiseTrafico
        {
            get { return this.idInvoiceMerchandiseTrafico; }
            set { this.idInvoiceMerchandiseTrafico = value; }
        }
        /// <summary>
        /// With -1 as the start value, a key that was never set differs from the int default 0.
        /// </summary>
        protected int idInvoiceMerchandiseTrafico = -1;
    }
}
