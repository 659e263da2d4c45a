/*
 * Binds PickupConfirmation, its DAL and its finder to the shared GenericBLL operations, adding
 * only a LoginInfo constructor.
 */
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Web;

namespace SupplyTrack.BLL
{
    public class PickupConfirmationBLL : GenericBLL<PickupConfirmation, PickupConfirmationDAL, int, PickupConfirmationFinder>
    {

        public PickupConfirmationBLL(LoginInfo info) : base(info)
        {
        }        
    }
}
