/*
 * Business-layer class for TransportServiceType records that adds nothing beyond what GenericBLL
 * provides.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// TransportServiceType fills the fourth type slot itself, where LandedCostBLL passes a
    /// separate LandedCostFinder.
    /// </summary>
    public class TransportServiceTypeBLL : GenericBLL<TransportServiceType, TransportServiceTypeDAL, int,TransportServiceType>
    {
        public TransportServiceTypeBLL(LoginInfo li) : base(li) 
        {
          
        }
    }
}
