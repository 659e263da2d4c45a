namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutoCompleteRoutes
    {
        protected global::System.Web.UI.WebControls.TextBox txtAutoCompleteAdd;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbllink;
        protected global::System.Web.UI.WebControls.DropDownList fltRoutes;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dValid;
        protected global::System.Web.UI.WebControls.HiddenField hfdId;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
        protected global::SupplyTrack.Controls.ScriptSection ScriptAutocomplete;
    }
}
