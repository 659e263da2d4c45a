/*
 * Holds company id, login and culture filter values. IdCompania starts at -1 and the two strings
 * start empty, so none is null unless a caller sets it so.
 */
namespace SupplyTrack.Objects
{
    public class CustomCodeFinder
    {
        private int idCompania = -1;
        private string login = string.Empty;
        private string cultura = string.Empty;

        public int IdCompania
        {
            get { return idCompania; }
            set { idCompania = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public string Cultura
        {
            get { return cultura; }
            set { cultura = value; }
        }
    }
}
