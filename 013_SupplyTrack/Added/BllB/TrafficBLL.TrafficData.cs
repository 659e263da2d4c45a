// Written for the build: the traffic data WSTraffic.GetTrafficData answers (the Traffic of a reference, patent,
// customs code and section). No first-commit file holds it; the DAL statement is named after the method.
using SupplyTrack.Objects.WSV2.TrafficSystemWS;

namespace SupplyTrack.BLL
{
    public partial class TrafficBLL
    {
        /// <summary>
        /// Returns the traffic data of the reference the request names (an empty Traffic when there is none).
        /// </summary>
        public Traffic GetTrafficData(TrafficDataRequest objTrafficDataRequest)
        {
            SupplyTrack.DAL.TrafficDAL objTrafficDAL = new SupplyTrack.DAL.TrafficDAL();
            return objTrafficDAL.SelectTrafficData(objTrafficDataRequest) ?? new Traffic();
        }
    }
}

namespace SupplyTrack.DAL
{
    public partial class TrafficDAL
    {
        /// <summary>
        /// Selects the traffic data of a reference (statement SelectTrafficData).
        /// </summary>
        public Traffic SelectTrafficData(TrafficDataRequest objTrafficDataRequest)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Traffic>("SelectTrafficData", objTrafficDataRequest);
        }
    }
}
