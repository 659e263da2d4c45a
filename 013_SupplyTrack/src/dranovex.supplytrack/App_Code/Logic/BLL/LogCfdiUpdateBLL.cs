/*
 * Logs a CFDI update by handing the object straight to a new LogCfdiUpdateDAL, with no checks and
 * nothing returned.
 */
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class LogCfdiUpdateBLL : GenericBLL<LogCfdiUpdate, LogCfdiUpdateDAL, int, LogCfdiUpdate>
    {
        public LogCfdiUpdateBLL(LoginInfo li)
            : base(li)
        {
        }

        public void InsertLogCfdiUpdate(LogCfdiUpdate obj)
        {
            LogCfdiUpdateDAL objDAL = new LogCfdiUpdateDAL();
            objDAL.InsertLogCfdiUpdate(obj);
        }
    }
}
