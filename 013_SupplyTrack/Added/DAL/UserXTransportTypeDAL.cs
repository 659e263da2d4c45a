// Written for the build: data access of UserXTransportType (its statements in the UserXTransportType SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class UserXTransportTypeDAL : GenericDAL<UserXTransportType, int, UserXTransportTypeFinder>
    {
        public UserXTransportTypeDAL()
        {
            selectString = "SelectUserXTransportType";
            selectObjectString = "SelectObjectUserXTransportType";
            insertString = "InsertObjectUserXTransportType";
            updateString = "UpdateObjectUserXTransportType";
            physicalDeleteString = "PhysicalDeleteUserXTransportType";
        }
    }
}
