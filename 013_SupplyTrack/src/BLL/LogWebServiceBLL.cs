/*
 * Ties LogWebService and its DAL to the generic business base without adding behaviour.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class LogWebServiceBLL : GenericBLL<LogWebService, LogWebServiceDAL, int, LogWebService>
    {
        public LogWebServiceBLL(LoginInfo info) : base(info)
        {
        }
    }
}
