using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Implements MaxMinEventHistory DAO, to get info from the DataBase
    /// </summary>
    public class MaxMinEventHistoryDAL : GenericDAL<MaxMinEventHistory, int, MaxMinEventHistoryFinder>
    {
        /// <summary>
        /// Default Class Constructor
        /// </summary>
        public MaxMinEventHistoryDAL()
            : base()
        {
            selectString = "SelectMaxMinEventHistory";
            selectObjectString = "SelectObjectMaxMinEventHistory";
            insertString = "InsertObjectMaxMinEventHistory";
            updateString = "UpdateObjectMaxMinEventHistory";
            physicalDeleteObjectString = "PhysicalDeleteObjectMaxMinEventHistory";
        }
    }
}
