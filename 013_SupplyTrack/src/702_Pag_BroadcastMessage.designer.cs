namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_BroadcastMessage
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel upd;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected global::System.Web.UI.WebControls.Label lblChkForAllCompanies;
        protected global::System.Web.UI.WebControls.CheckBox chkForAllCompanies;
        protected global::System.Web.UI.WebControls.TextBox txtAdditionalEMails;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::DrameTec.Editor.Editor editor;
        protected global::System.Web.UI.WebControls.Button btnSendNotification;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::DrameTec.Window.Dialog dlgSendMail;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMessageSendMail;
    }
}
