using SupplyTrack.DAL;
using SupplyTrack.Objects;
using BrimelorD.Logic;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
    }
}
