using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    using W = SupplyTrack.Objects.WSV2.TrafficSystemWS;
    public partial class TrafficBLL : GenericBLL<W.Traffic, TrafficDAL, int,  W.Traffic >
    {
    }
    
}
