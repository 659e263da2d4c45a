/*
 * Data holder with four int ids and a decimal quantity. The ids default to -1 and Qty defaults to
 * 0, so an id that was never set can be told apart from 0. The backing fields are protected, so
 * subclasses can read and write them without going through the properties.
 */
namespace SupplyTrack.Objects
{
    public class ComplementoPrepedimento
    {
        protected int idDetallePrepedimento=-1;
        public int IdDetallePrepedimento
        {
            get { return idDetallePrepedimento; }
            set { idDetallePrepedimento = value; }
        }

        protected int idInvoice = -1;
        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }

        protected int idInvoiceDetail = -1;
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }

        protected decimal qty = 0;
        public decimal Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        protected int idInvoiceComp = -1;
        public int IdInvoiceComp
        {
            get { return idInvoiceComp; }
            set { idInvoiceComp = value; }
        }
    }
}
