/*
 * Carries a country id and a city id as plain ints with no checks; both start at 0, the int
 * default, because neither field has an initializer.
 */
namespace SupplyTrack.Objects
{
    public class StateFinder
    {
        #region Constructors

        public StateFinder()
        {
        }

        #endregion

        #region Attributes

        private int idCountry;




        private int idCity;

        #endregion

        #region Properties


        public int IdCountry
        {
            get { return idCountry; }
            set { idCountry = value; }
        }


        public int IdCity
        {
            get { return idCity; }
            set { idCity = value; }
        }

        #endregion
    }
}
