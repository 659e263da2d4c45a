/*
 * Specializes GenericBLL for PartXCustomerService records keyed by int, adding only a constructor
 * that passes the login info on.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Objects.Struct;

namespace SupplyTrack.BLL
{
   public class PartXCustomerServiceBLL : GenericBLL<PartXCustomerService, PartXCustomerServiceDAL, int, PartXCustomerServiceFinder>
    {
       public PartXCustomerServiceBLL(LoginInfo li):base(li)
       {
       }
    }
}
