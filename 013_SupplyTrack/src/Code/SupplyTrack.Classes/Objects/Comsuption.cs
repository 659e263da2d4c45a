/*
 * Wraps an array of Consumption items so XML serialization writes each item as its own unqualified
 * "Consumption" element directly under this object.
 */
namespace SupplyTrack.Objects
{
    public class Consumptions
    {

        [System.Xml.Serialization.XmlElementAttribute("Consumption", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Consumption[] Consumption
        {
            get
            {
                return this.consumption;
            }
            set
            {
                this.consumption = value;
            }
        }

        private Consumption[] consumption;
    }
}
