using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2.ProductSystemWS;
using Brimelor.SharedKernal.Core;
using SupplyTrack.Objects.WSV2.TrafficSystemWS;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Handles traffic transactions and connection to the DAL
    /// </summary>
    public partial class TrafficBLL : GenericBLL<Traffic, TrafficDAL, int, Traffic>
    {

        /// <summary>
        /// Instantiates traffic transactions with the login info
        /// </summary>
        /// <param name="info">Persons information that logged in</param>
        public TrafficBLL(LoginInfo info)
            : base(info)
        { }

    }
}
