using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// This class is in charge of executes the operations for RelMaxMinConfigLocationHistory
    /// </summary>
    public class RelMaxMinConfigLocationHistoryDAL : GenericDAL<RelMaxMinConfigLocationHistory, int, RelMaxMinConfigLocationHistoryFinder>
    {
        /// <summary>
        /// Instantiate a new instance of RelMaxMinConfigLocationHistoryDAL.
        /// </summary>
        public RelMaxMinConfigLocationHistoryDAL() : base()
        {
            selectString = "SelectRelMaxMinConfigLocationHistory";
            selectObjectString = "SelectObjectRelMaxMinConfigLocationHistory";
            insertString = "InsertObjectRelMaxMinConfigLocationHistory";
            updateString = "UpdateObjectRelMaxMinConfigLocationHistory";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelMaxMinConfigLocationHistory";
        }
    }
}
