using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Defines the method that allow access to RelQuotationServiceRailroadLine info
    /// </summary>
    public class RelQuotationServiceRailroadLineBLL : GenericBLL<RelQuotationServiceRailroadLine, RelQuotationServiceRailroadLineDAL, int, RelFinder>
    {
        /// <summary>
        /// Default Class Constructor
        /// </summary>
        public RelQuotationServiceRailroadLineBLL(LoginInfo info)
            : base(info)
        {

        }
    }
}
