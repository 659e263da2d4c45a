/*
 * Business logic for RelQuotationServiceAirline records; every operation comes from GenericBLL,
 * bound to RelQuotationServiceAirlineDAL, an int key and RelFinder.
 */
using System.Web.SessionState;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared;

namespace SupplyTrack.BLL {
    public class RelQuotationServiceAirlineBLL:
        GenericBLL<
            RelQuotationServiceAirline, RelQuotationServiceAirlineDAL, int, 
            RelFinder> {
        public RelQuotationServiceAirlineBLL(LoginInfo info)
            :base(info)
        {
        }
    }

}
