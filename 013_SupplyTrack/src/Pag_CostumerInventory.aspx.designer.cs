namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CostumerInventory
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel upResult1;
        protected global::System.Web.UI.WebControls.HiddenField idInventory;
        protected global::System.Web.UI.WebControls.HiddenField isClose;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button ButtonConsultar;
        protected global::System.Web.UI.WebControls.Button btnNuevo;
        protected global::System.Web.UI.WebControls.Label lblCompany;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.WebControls.Label lblIssueDate;
        protected global::System.Web.UI.WebControls.TextBox txtIssueDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDate;
        protected global::DrameTec.Calendar2.Calendar calFechaInicial;
        protected global::AjaxControlToolkit.MaskedEditValidator mevDate;
        protected global::System.Web.UI.WebControls.Label lblNumberError;
        protected global::System.Web.UI.WebControls.Label lblIssueDateError;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCustomer;
        protected global::System.Web.UI.WebControls.Label lblCustomerInfo;
        protected global::System.Web.UI.WebControls.Label lblCustomerError;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Label lblActionError;
        protected global::System.Web.UI.WebControls.Panel pnlDetails;
        protected global::System.Web.UI.WebControls.GridView tblDetails;
        protected global::System.Web.UI.WebControls.Label lblTableDetailsError;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.WebControls.Button btnOpen;
        protected global::System.Web.UI.WebControls.Button btnDeleteDetails;
        protected global::System.Web.UI.WebControls.Button btnSettleDetails;
        protected global::System.Web.UI.WebControls.Label lblActionDetailsError;
        protected global::DrameTec.Window.Dialog dlgIncompleteDocumentation;
        protected global::System.Web.UI.UpdatePanel upnlIncompleteDocumentation;
        protected global::System.Web.UI.WebControls.Button btnAcceptToClose;
        protected global::System.Web.UI.WebControls.Button btnCancelToClose;
    }
}
