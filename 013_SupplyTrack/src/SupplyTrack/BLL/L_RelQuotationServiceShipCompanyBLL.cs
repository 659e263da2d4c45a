/*
 * Business logic for RelQuotationServiceShipCompany records; every operation comes from
 * GenericBLL, bound to RelQuotationServiceShipCompanyDAL, an int key and RelFinder.
 */
using System.Web.SessionState;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared;

namespace SupplyTrack.BLL {
    public class RelQuotationServiceShipCompanyBLL:
        GenericBLL<
            RelQuotationServiceShipCompany, RelQuotationServiceShipCompanyDAL, int, 
            RelFinder> {
        public RelQuotationServiceShipCompanyBLL(LoginInfo info)
            :base(info)
        {
        }
    }
}
