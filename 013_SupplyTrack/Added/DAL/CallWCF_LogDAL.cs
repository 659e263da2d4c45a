// Written for the build: data access of CallWCF_Log (its statements in the CallWCF_Log SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CallWCF_LogDAL : GenericDAL<CallWCF_Log, int, CallWCF_Log>
    {
        public CallWCF_LogDAL()
        {
            selectString = "SelectCallWCF_Log";
            selectObjectString = "SelectObjectCallWCF_Log";
            insertString = "InsertObjectCallWCF_Log";
            updateString = "UpdateObjectCallWCF_Log";
            physicalDeleteString = "PhysicalDeleteCallWCF_Log";
        }
    }
}
