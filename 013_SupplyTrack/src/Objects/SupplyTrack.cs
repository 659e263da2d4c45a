/*
 * Links a quotation service to an airline through an entity with its own key id; the three ids are
 * stored and returned exactly as given, with no -1 substitution.
 */
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    public class RelQuotationServiceAirline : Generic
    {
        int _IdRelQuotationServiceAirline;
        int _IdQuotationService;
        int _IdAirline;


        [KeyProperty]
        public int IdRelQuotationServiceAirline
        {
            get { return _IdRelQuotationServiceAirline; }
            set { _IdRelQuotationServiceAirline = value; }
        }

        public int IdQuotationService
        {
            get { return _IdQuotationService; }
            set { _IdQuotationService = value; }
        }

        public int IdAirline
        {
            get { return _IdAirline; }
            set { _IdAirline = value; }
        }
    }
}
