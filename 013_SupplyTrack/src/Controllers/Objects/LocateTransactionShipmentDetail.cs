/*
 * Plain data holder describing shipment equipment for a transaction lookup. The constructor starts
 * both document ids at zero, and the strings stay null.
 */
namespace SupplyTrack.Objects
{
    public class LocateTransactionShipmentDetail
    {
        public int IdTransportDocument;
        public int IdPackingList;
        public string EquipmentNumber;
        public string EquipmentName;
        public string Culture;

        public LocateTransactionShipmentDetail()
        {
            IdTransportDocument = 0;
            IdPackingList = 0;
        }
    }
}
