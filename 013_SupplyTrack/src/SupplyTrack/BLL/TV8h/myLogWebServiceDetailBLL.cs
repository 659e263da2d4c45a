/*
 * LogWebServiceDetail business logic built wholly on GenericBLL, keyed by int with the entity
 * itself as finder.
 */
#region #using directives

using SupplyTrack.Objects;
using SupplyTrack.DAL;

#endregion

namespace SupplyTrack.BLL
{
    public class LogWebServiceDetailBLL : GenericBLL<LogWebServiceDetail, LogWebServiceDetailDAL, int, LogWebServiceDetail>
    {
        public LogWebServiceDetailBLL(LoginInfo info)
        : base(info)
        {
        }  
    }
}
