/*
 * Carries one city filter; IdCity reads back as -1 for any stored value below 1, so 0 also becomes
 * -1.
 */
namespace SupplyTrack.Objects
{
	public class AirportFinder 
	{
        public int idCity = -1;

        public int IdCity
        {
            get { return idCity<1?-1:idCity; }
            set { idCity = value; }
        }
	}

}
