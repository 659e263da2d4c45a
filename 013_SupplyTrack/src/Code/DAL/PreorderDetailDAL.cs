using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// This class handles PreorderDetail data access
    /// </summary>
    public class PreorderDetailDAL : GenericDAL<PreorderDetail, int,PreorderDetailFinder>
    {
        /// <summary>
        /// Initializes a new structure for PreorderDetail DAL object (Selects,Inserts, Updates)
        /// The methods must exists in the SqlMap xml file
        /// </summary>
        public PreorderDetailDAL()
        {
            selectString = "SelectPreorderDetail";
        }
    }
}
