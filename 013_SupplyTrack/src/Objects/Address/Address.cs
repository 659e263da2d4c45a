/*
 * Plain data holder for an address: an integer key, nullable links to an entity and a location,
 * and free-text street, exterior number, interior number and neighborhood. Each property only
 * reads or writes its backing field, with no checks.
 */
namespace SupplyTrack.Objects
{
    public partial class Address
    {
        private int idAddress;

        public int IdAddress
        {
            get { return idAddress; }
            set { idAddress = value; }
        }

        /// <summary>
        /// Nullable so the link can be absent, unlike IdAddress, which defaults to 0.
        /// </summary>
        private int? idEntity;

        public int? IdEntity
        {
            get { return idEntity; }
            set { idEntity = value; }
        }

        private int? idLocation;

        public int? IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }

        private string street;

        public string Street
        {
            get { return street; }
            set { street = value; }
        }

        /// <summary>
        /// House numbers are kept as strings, so values with letters or dashes are stored exactly
        /// as given.
        /// </summary>
        private string extNumber;

        public string ExtNumber
        {
            get { return extNumber; }
            set { extNumber = value; }
        }

        private string intNumber;

        public string IntNumber
        {
            get { return intNumber; }
            set { intNumber = value; }
        }

        private string neighborhood;

        public string Neighborhood
        {
            get { return neighborhood; }
            set { neighborhood = value; }
        }
    }
}
