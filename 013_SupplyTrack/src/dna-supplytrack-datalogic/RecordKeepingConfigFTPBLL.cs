/*
 * Business-layer class for FTP record-keeping configuration that adds nothing beyond what
 * GenericBLL provides.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL {
    public class RecordKeepingConfigFTPBLL : GenericBLL<RecordKeepingConfigFTP, RecordKeepingConfigFTPDAL, int, RecordKeepingConfigFTP> {

        public RecordKeepingConfigFTPBLL(LoginInfo info) : base(info) {
        
        }
    }
}
