// Written for the build: SupplyTrackSearchUsers (src/WEB/UserControls/SupplyTrackSearchUsers.ascx.cs) styles its label and value
// columns with ControlColumnStyle (width, HorizontalAlign, VerticalAlign); no first-commit file holds that name. The column style
// of the search controls is SupplyTrackSearchControlColumnStyle (src/SupplyTrack/Web/UI/SupplyTrackSearchControlColumnStyle.cs),
// which has those members: ControlColumnStyle is that style under the name this control uses.
namespace SupplyTrack.WEB.UserControls
{
    public class ControlColumnStyle : SupplyTrackSearchControlColumnStyle
    {
    }
}
