// Written for the build: the sales-invoice export fragment (src/SupplyTrack_WEB/BLL/FacturaBLL.cs) names the session's
// LoginInfo "Language" (its culture and the LoginInfo the other BLLs take); GenericBLL holds it as li.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaBLL
    {
        /// <summary>Login information of the session (culture, login, company) this BLL works with.</summary>
        protected LoginInfo Language
        {
            get { return li; }
        }
    }
}
