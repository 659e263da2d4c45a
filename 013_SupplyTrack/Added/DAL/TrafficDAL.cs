// Written for the build: data access of Traffic (its statements in the Traffic SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2.TrafficSystemWS;

namespace SupplyTrack.DAL
{
    public partial class TrafficDAL : GenericDAL<Traffic, int, Traffic>
    {
        public TrafficDAL()
        {
            selectString = "SelectTraffic";
            selectObjectString = "SelectObjectTraffic";
            insertString = "InsertObjectTraffic";
            updateString = "UpdateObjectTraffic";
            physicalDeleteString = "PhysicalDeleteTraffic";
        }
    }
}
