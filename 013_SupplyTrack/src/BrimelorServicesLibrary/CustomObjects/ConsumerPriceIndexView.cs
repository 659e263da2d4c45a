/*
 * Extends the consumer price index record with a country name kept in a settable property.
 */
namespace SupplyTrack.Objects
{
    public class ConsumerPriceIndexView : ConsumerPriceIndex
    {
        private string icg;

        public string CountryName
        {
            get { return icg; }
            set { icg = value; }
        }



    }
}
