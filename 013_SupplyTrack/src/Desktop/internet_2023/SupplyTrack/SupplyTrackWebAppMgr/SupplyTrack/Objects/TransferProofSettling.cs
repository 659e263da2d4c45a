/*
 * Holds one TransferProofSettling record: three ids and a settled quantity, all plain get/set
 * properties that start at 0 and accept any value, negative quantities included.
 */
namespace SupplyTrack.Objects
{
    public class TransferProofSettling
    {
        private int _idTransferProofSettling;
        private int _idTransferProofDetail;
        private int _idInvoiceDetail;
        private decimal _settledQuantity;

        public int IdTransferProofSettling { get => _idTransferProofSettling; set => _idTransferProofSettling = value; }
        public int IdTransferProofDetail { get => _idTransferProofDetail; set => _idTransferProofDetail = value; }
        public int IdInvoiceDetail { get => _idInvoiceDetail; set => _idInvoiceDetail = value; }
        public decimal SettledQuantity { get => _settledQuantity; set => _settledQuantity = value; }
    }
}
