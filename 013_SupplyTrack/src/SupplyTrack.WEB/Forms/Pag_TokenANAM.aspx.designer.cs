namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TokenANAM
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpTokenaANAMTitle;
        protected global::System.Web.UI.UpdatePanel UdpToken;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdFiel;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblNumbersAVC;
        protected global::System.Web.UI.WebControls.Label lblFiel;
        protected global::System.Web.UI.WebControls.DropDownList ddlFIEL;
        protected global::System.Web.UI.WebControls.Label lblStatusToken;
        protected global::System.Web.UI.WebControls.Label lblStatusTokenInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblDates;
        protected global::System.Web.UI.WebControls.Label lblDateEmision;
        protected global::System.Web.UI.WebControls.Label lblDateEmisionInfo;
        protected global::System.Web.UI.WebControls.Label lblDateValidity;
        protected global::System.Web.UI.WebControls.Label lblDateValidityinfo;
        protected global::System.Web.UI.WebControls.Label lblToken;
        protected global::System.Web.UI.WebControls.TextBox txtToken;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table3;
        protected global::System.Web.UI.WebControls.Button btnGetToken;
        protected global::DrameTec.Window.Dialog dlgConfirmGetToken;
        protected global::System.Web.UI.WebControls.Label lblConfirmGetToken;
        protected global::System.Web.UI.WebControls.Button btnConfGetToken;
        protected global::System.Web.UI.WebControls.Button btnConfAcceptGetToken;
        protected global::System.Web.UI.WebControls.Button btnCancelGetToken;
    }
}
