using SupplyTrack.Objects;
using SupplyTrack.Attrs;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class DODAHistoryBLL : GenericBLL<DODAHistory, DODAHistoryDAL, int, DODAHistory>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="li">objeto LoginInfo</param>
        public DODAHistoryBLL(LoginInfo li)
            : base(li)
        { }
    }
}
