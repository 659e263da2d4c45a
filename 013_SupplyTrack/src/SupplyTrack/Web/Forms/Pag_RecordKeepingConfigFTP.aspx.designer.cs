namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_RecordKeepingConfigFTP
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Label lblEntidadDespacho;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompEntidadDespacho;
        protected global::System.Web.UI.WebControls.Label lblUserFTP;
        protected global::System.Web.UI.WebControls.TextBox txtUserFTP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserFTP;
        protected global::System.Web.UI.WebControls.Label lblPasswordFTP;
        protected global::System.Web.UI.WebControls.TextBox txtPasswordFTP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPasswordFTP;
        protected global::System.Web.UI.WebControls.Label lblProtocolo;
        protected global::System.Web.UI.WebControls.DropDownList ddlProtocolo;
        protected global::System.Web.UI.WebControls.CompareValidator cvProtocolo;
        protected global::System.Web.UI.WebControls.Label lblURLFTP;
        protected global::System.Web.UI.WebControls.TextBox txtURLFTP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvURLFTP;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.GridView grdRKConfigFTP;
    }
}
