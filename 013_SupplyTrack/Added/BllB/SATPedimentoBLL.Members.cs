// Written for the build: SATPedimentoBLL's fragment src/SupplyTrack/BLL/SATPedimentoBLL.5.cs builds its GLOSA helper BLL
// with `ApplicationInstance`, the BLL's own login info, which no fragment declares; it is the one GenericBLL keeps (li).
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL
    {
        private LoginInfo ApplicationInstance { get { return li; } }
    }
}
