namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UserManuals
    {
        protected global::System.Web.UI.WebControls.Button btnTest;
    }
}
