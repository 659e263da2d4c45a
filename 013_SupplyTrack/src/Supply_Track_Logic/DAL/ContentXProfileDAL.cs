using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for ContentXProfileDAL
    /// </summary>
    public class ContentXProfileDAL : GenericDAL<ContentXProfile, int, ContentXProfile>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentXProfileDAL"/> class.
        /// </summary>
        public ContentXProfileDAL()
        {
            selectString = "SelectContentXProfile";
        }
    }
}
