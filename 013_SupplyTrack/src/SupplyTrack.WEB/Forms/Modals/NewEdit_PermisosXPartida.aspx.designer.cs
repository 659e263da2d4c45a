namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PermisosXPartida
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnClose;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.GridView grdItemPermissions;
    }
}
