// Written for the build: data access of BLSurcharges (its statements in the BLSurcharges SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class BLSurchargesDAL : GenericDAL<BLSurcharges, int, BLSurchargesFinder>
    {
        public BLSurchargesDAL()
        {
            selectString = "SelectBLSurcharges";
            selectObjectString = "SelectObjectBLSurcharges";
            insertString = "InsertObjectBLSurcharges";
            updateString = "UpdateObjectBLSurcharges";
            physicalDeleteString = "PhysicalDeleteBLSurcharges";
        }
    }
}
