/*
 * Holds two filter values, a company id that starts at -1 and a login that starts as an empty
 * string. Each is exposed through a pass-through property with no checks, so any value set is
 * returned unchanged.
 */
namespace SupplyTrack.Objects
{
    public class TemporalMeasurementUnitsFinder
    {
        private int idCompania = -1;
        private string login = string.Empty;

        public TemporalMeasurementUnitsFinder()
        {

        }

        public int IdCompania
        {
            get
            {
                return idCompania;
            }
            set
            {
                idCompania = value;
            }
        }

        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }
    }
}
