// Written for the build: the base class of the exception user control (src/SupplyTrack_WEB/UserControls/
// SupplyTrackCtrlException.ascx.cs and its designer file declare its controls but no base), so its markup
// (~/WEB/UserControls/SupplyTrackCtrlException.ascx) can inherit it.
namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackCtrlException : System.Web.UI.UserControl
    {
    }
}
