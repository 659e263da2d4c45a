/*
 * Binds the RecordKeepingConfigFTP select, insert, update and physical-delete statement names to
 * the fields inherited from GenericDAL, and adds no methods of its own.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RecordKeepingConfigFTPDAL : GenericDAL<RecordKeepingConfigFTP, int, RecordKeepingConfigFTP>
    {
        public RecordKeepingConfigFTPDAL()
        {
            selectObjectString = "SelectObjectRecordKeepingConfigFTP";
            selectString = "SelectRecordKeepingConfigFTP";
            insertString = "InsertRecordKeepingConfigFTP";
            updateString = "UpdateRecordKeepingConfigFTP";
            physicalDeleteString = "DeleteRecordKeepingConfigFTP";
        }
    }
}
