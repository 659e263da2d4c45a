// Written for the build: the login of the EspejoCASABLL in use, by the two names its fragments give it when they create
// the other BLLs of a CASA mirror with the same login: `me` (src/Base/BLL/EspejoCASABLL.cs: new EspejoCASABLL(me),
// new AppSettingsBLL(me), new WebServiceExternalBLL(me)) and `Ctx` (src/BLL/EspejoCASABLL.cs:
// new EspejoCASAConsecutiveBLL(Ctx)). No fragment declares them.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class EspejoCASABLL
    {
        protected LoginInfo me { get { return li; } }

        protected LoginInfo Ctx { get { return li; } }
    }
}
