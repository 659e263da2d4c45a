namespace SupplyTrack.WEB.Forms {

    public partial class Pag_ExternalApplication {

        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
        protected global::System.Web.UI.WebControls.Panel pnlAppList;
        protected global::System.Web.UI.WebControls.GridView grdApps;
        protected global::System.Web.UI.WebControls.Button btnAppNew;
        protected global::System.Web.UI.WebControls.Panel pnlAppEdit;
        protected global::System.Web.UI.WebControls.TextBox txtAppID;
        protected global::System.Web.UI.WebControls.TextBox txtAppName;
        protected global::System.Web.UI.WebControls.DropDownList ddlAppEntity;
        protected global::System.Web.UI.WebControls.TextBox txtAppSymKey;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpAppStart;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpAppEnd;
        protected global::System.Web.UI.WebControls.CheckBox chkAppActive;
        protected global::System.Web.UI.WebControls.Button btnAppApply;
        protected global::System.Web.UI.WebControls.Button btnAppDelete;
        protected global::System.Web.UI.WebControls.Button btnAppCancel;
        protected global::System.Web.UI.WebControls.GridView grdUsers;
        protected global::System.Web.UI.WebControls.Button btnUserNew;
        protected global::System.Web.UI.WebControls.Panel pnlUserEdit;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtUserCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlUserOwner;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpUserStart;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpUserEnd;
        protected global::System.Web.UI.WebControls.CheckBox chkUserActive;
        protected global::System.Web.UI.WebControls.Button btnUserApply;
        protected global::System.Web.UI.WebControls.Button btnUserDelete;
        protected global::System.Web.UI.WebControls.Button btnUserCancel;

    }

}
