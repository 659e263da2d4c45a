/*
 * Holds a shipment id, which defaults to 0, and a culture name exposed through culture, which is
 * null until assigned; no lookup happens in this class.
 */
namespace SupplyTrack.Objects
{
    public class FinalDestinationFinder
    {
        private int idShipmentTrafico;
        private string cultureName;

        public int IdShipmentTrafico
        {
            get { return this.idShipmentTrafico; }
            set { this.idShipmentTrafico = value; }
        }

        public string culture
        {
            get { return this.cultureName; }
            set { this.cultureName = value; }
        }

    }
}
