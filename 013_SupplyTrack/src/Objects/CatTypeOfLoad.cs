/*
 * Extends Catalog with one extra string, TypeOfLoadShort, which starts as an empty string rather
 * than null.
 */
namespace SupplyTrack.Objects
{
    public class CatTypeOfLoad : Catalog
    {
        public string TypeOfLoadShort
        {
            get { return typeOfLoadShort; }
            set { typeOfLoadShort = value; }
        }

        protected string typeOfLoadShort = string.Empty;

        public CatTypeOfLoad()
        { }
    }
}
