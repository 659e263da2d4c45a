namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ServiceWindow
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel upd;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.TextBox txbStartDate;
        protected global::System.Web.UI.WebControls.TextBox txbEndDate;
        protected global::System.Web.UI.WebControls.TextBox txbAdditionalEMails;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
        protected global::System.Web.UI.WebControls.CompareValidator cvStatus;
        protected global::System.Web.UI.WebControls.CheckBox chkDefault;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
