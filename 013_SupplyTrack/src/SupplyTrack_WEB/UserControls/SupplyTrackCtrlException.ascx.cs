using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Resources;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackCtrlException
    {
    }
}
