// Written for the build: the dashboard container of Pag_GlobalTransportationDashboard (src/WEB/Forms/Pag_GlobalTransportationDashboard.aspx.cs),
// which the code shows in full-screen mode through its style (DashBoard.Style.Add/Remove("display")) and no designer file declares.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GlobalTransportationDashboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DashBoard;
    }
}
