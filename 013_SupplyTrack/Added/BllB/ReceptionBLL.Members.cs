// Written for the build: ReceptionBLL's fragment src/SupplyTrack/BLL/ReceptionBLL.2.cs builds its helper BLLs with
// `_Login`, the BLL's own login info, which no fragment declares; it is the one GenericBLL keeps (li).
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class ReceptionBLL
    {
        private LoginInfo _Login { get { return li; } }
    }
}
