/*
 * Business-logic class for UserXTransportType records, taking all behaviour from GenericBLL with
 * an int key.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class UserXTransportTypeBLL : GenericBLL<UserXTransportType, UserXTransportTypeDAL, int, UserXTransportTypeFinder>
    {
        public UserXTransportTypeBLL(LoginInfo li): base(li)
        { 
        
        }
    }
}
