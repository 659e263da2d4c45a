namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackCtrlException
    {
        protected global::System.Web.UI.WebControls.DropDownList DropDownCauseFactor;
        protected global::System.Web.UI.WebControls.DropDownList ddlCausa;
        protected global::System.Web.UI.WebControls.Button btnCritical;
        protected global::System.Web.UI.WebControls.Button btnAddForums;
        protected global::DrameTec.Window.Dialog dlgForumCreate;
    }
}
