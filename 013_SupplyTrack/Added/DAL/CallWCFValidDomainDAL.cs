// Written for the build: data access of CallWCFValidDomain (its statements in the CallWCFValidDomain SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CallWCFValidDomainDAL : GenericDAL<CallWCFValidDomain, string, CallWCFValidDomain>
    {
        public CallWCFValidDomainDAL()
        {
            selectString = "SelectCallWCFValidDomain";
            selectObjectString = "SelectObjectCallWCFValidDomain";
            insertString = "InsertObjectCallWCFValidDomain";
            updateString = "UpdateObjectCallWCFValidDomain";
            physicalDeleteString = "PhysicalDeleteCallWCFValidDomain";
        }
    }
}
