// Written for the build: data access of DischargePeriodModel (its statements in the DischargePeriod SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DischargePeriodDAL : GenericDAL<DischargePeriodModel, int, DischargePeriodModel>
    {
        public DischargePeriodDAL()
        {
            selectString = "SelectDischargePeriod";
            selectObjectString = "SelectObjectDischargePeriod";
            insertString = "InsertObjectDischargePeriod";
            updateString = "UpdateObjectDischargePeriod";
            physicalDeleteString = "PhysicalDeleteDischargePeriod";
        }
    }
}
