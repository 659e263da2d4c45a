using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using SupplyTrack.Utilities;
using SupplyTrack.Helper;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
    }
}
