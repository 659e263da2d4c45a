using SupplyTrack.DAL;
using Generic = SupplyTrack.Objects.Generic;
using System.Web;
// using SupplyTrack.DataMapper; // namespace declared nowhere

using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// ShipperBLL Generic Class.
    /// </summary>
    public class ShipperBLL : GenericBLL<SupplyTrack.Objects.Shipper,
                                            SupplyTrack.DAL.ShipperDAL,
                                            int,
                                            SupplyTrack.Objects.ShipperFinder>
    {
        //********************************************************** 
        // Constructors and destructors
        //********************************************************** 

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="info">LoginInfo</param>
        public ShipperBLL(SupplyTrack.Objects.LoginInfo info)
            : base(info)
        {
        }
    }
}
