/*
 * Binds ErrorLog records to named mapper statements through GenericDAL, and overrides Insert so it
 * returns the key that the insert statement yields, as an int.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Web;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description: ErrorLogDAL
    /// </summary>
    public class ErrorLogDAL : GenericDAL<ErrorLog, int, ErrorLogFinder>
    {
        public ErrorLogDAL()
        {
            selectString = "SelectErrorLog";
            selectObjectString = "SelectObjectErrorLog";
            insertString = "InsertObjectErrorLog";
            updateString = "UpdateObjectErrorLog";
            logicalDeleteString = "LogicalDeleteObjectErrorLog";
        }

        /// <summary>
        /// The mapper is created here on first use because this constructor never sets it. The cast
        /// throws if the statement returns no key or a key that is not an int.
        /// </summary>
        public override int Insert(ErrorLog errorLog)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            int insertedKey = (int)mapper.Insert(insertString, errorLog);
            return insertedKey;
        }
    }
}
