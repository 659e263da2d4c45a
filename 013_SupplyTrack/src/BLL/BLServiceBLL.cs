/*
 * Business-layer class for BLService records; all behaviour is inherited from GenericBLL, set up
 * with the caller's login.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class BLServiceBLL : GenericBLL<BLService, BLServiceDAL, int, BLServiceFinder>
    {
        public BLServiceBLL(LoginInfo info) : base(info)
        {
        }

    }
}
