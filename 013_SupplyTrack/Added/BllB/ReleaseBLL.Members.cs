// Written for the build: ReleaseBLL's fragment src/BusinessLayerSTD/BLL/ReleaseBLL.cs builds its helper BLLs with
// `_logInfo`, the BLL's own login info, which no fragment declares; it is the one GenericBLL keeps (li).
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class ReleaseBLL
    {
        private LoginInfo _logInfo { get { return li; } }
    }
}
