using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL class for Center Cost X Account X Sub Account Entity.
    /// </summary>
    public class CostCenterXAccountXSubAccountBLL : GenericBLL<CostCenterXAccountXSubAccount, CostCenterXAccountXSubAccountDAL, int, CostCenterXAccountXSubAccountFinder>
    {
        /// <summary>
        /// Initialize the BLL.
        /// </summary>
        /// <param name="loginInfo">Login information used for opening connection.</param>
        public CostCenterXAccountXSubAccountBLL(LoginInfo loginInfo)
            : base(loginInfo)
        { }
    }
}
