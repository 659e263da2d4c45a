using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class CallWCF_LogBLL : GenericBLL<CallWCF_Log, CallWCF_LogDAL, int, CallWCF_Log>
    {
        /// <summary>
        /// Login Information Instance Constructor
        /// </summary>
        /// <param name="info"></param>
        public CallWCF_LogBLL(LoginInfo info)
            : base(info)
        {
        }

        
       
    }
}
