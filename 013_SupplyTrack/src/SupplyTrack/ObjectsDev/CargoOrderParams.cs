/*
 * Carries three settable values with fixed defaults: User starts as an empty string,
 * IdOfficeLocation starts as -1, and Qty starts as null, so an unset quantity can be told apart
 * from zero.
 */
namespace SupplyTrack.Objects
{
    public class CargoOrderParams:Generic
    {
        protected string user = string.Empty;
        public string User
        {
            get { return user; }
            set { user = value; }
        }
        protected int idOfficeLocation = -1;
        public int IdOfficeLocation
        {
            get { return idOfficeLocation; }
            set { idOfficeLocation = value; }
        }
        protected int? qty = null;
        public int? Qty
        {
            get { return qty; }
            set { qty = value; }
        }
    }
}
