namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddNotificationsCopy
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnLogin;
        protected global::System.Web.UI.WebControls.Button btnClean;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpGrdNotificationCopy;
        protected global::System.Web.UI.WebControls.GridView grdUser;
        protected global::System.Web.UI.WebControls.TextBox txtEmails;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_txtEmails;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev_txtEmails;
        protected global::System.Web.UI.WebControls.CheckBox chkActivo;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
