/*
 * Maps SAAIM3ConfigFTP records to IBatisNet statements. The constructor names the ids used by the
 * inherited GenericDAL operations, and SelectAll adds a list query.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class SAAIM3ConfigFTPDAL : GenericDAL<SAAIM3ConfigFTP, int, SAAIM3ConfigFTP>
    {
        public SAAIM3ConfigFTPDAL()
        {
            selectObjectString = "SelectObjectSAAIM3ConfigFTP";
            selectString = "selectSAAIM3ConfigFTP";
            insertString = "InsertSAAIM3ConfigFTP";
            updateString = "UpdateSAAIM3ConfigFTP";
            physicalDeleteString = "DeleteSAAIM3ConfigFTP";
        }

        public IList<SAAIM3ConfigFTP> SelectAll()
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes the fixed value 1 as the statement parameter instead of any caller input.
            return mapper.QueryForList<SAAIM3ConfigFTP>("SelectAllSAAIM3ConfigFTP", 1);
        }
    }
}
