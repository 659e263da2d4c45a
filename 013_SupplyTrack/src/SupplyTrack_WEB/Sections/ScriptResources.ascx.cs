namespace SupplyTrack.WEB.Sections
{
    public partial class ScriptResources : System.Web.UI.UserControl
    {
        // No code here
    }
}
