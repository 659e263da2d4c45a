using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Implements MaxMinConsoleShipmentDetail DAO, to get info from the DataBase
    /// </summary>
    public class MaxMinConsoleShipmentDetailDAL : GenericDAL<MaxMinConsoleShipmentDetail, int, MaxMinConsoleShipmentDetailFinder>
    {
        /// <summary>
        /// Default Class Constructor
        /// </summary>
        public MaxMinConsoleShipmentDetailDAL() : base()
        {
            selectString = "SelectMaxMinConsoleShipmentDetail";
        }
    }
}
