namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchDODA
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.UpdatePanel udpDODA;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblTransactionNumber;
        protected global::System.Web.UI.WebControls.TextBox txtTransactionNumber;
        protected global::System.Web.UI.WebControls.Label lblMLStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlMLStatus;
        protected global::System.Web.UI.WebControls.Label lblIntegrationNumber;
        protected global::System.Web.UI.WebControls.TextBox txtIntegrationNumber;
        protected global::System.Web.UI.WebControls.Label lblSATStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlSATStatus;
        protected global::System.Web.UI.WebControls.Label lblOperationType;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbOperationType;
        protected global::System.Web.UI.WebControls.Label lblFastId;
        protected global::System.Web.UI.WebControls.TextBox txtFastId;
        protected global::System.Web.UI.WebControls.Label lblCustoms;
        protected global::System.Web.UI.WebControls.DropDownList ddlCustoms;
        protected global::System.Web.UI.WebControls.Label lblCAAT;
        protected global::System.Web.UI.WebControls.TextBox txtCAAT;
        protected global::System.Web.UI.WebControls.Label lblPatentNumber;
        protected global::System.Web.UI.WebControls.DropDownList ddlPatentNumber;
        protected global::System.Web.UI.WebControls.Label lblTransportId;
        protected global::System.Web.UI.WebControls.TextBox txtTransportId;
        protected global::System.Web.UI.WebControls.Label lblCustomsSection;
        protected global::System.Web.UI.WebControls.DropDownList ddlCustomsSection;
        protected global::System.Web.UI.WebControls.Label lblUniqueBadgeNumber;
        protected global::System.Web.UI.WebControls.TextBox txtUniqueBadgeNumber;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.RadioButtonList SelectDP;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Panel pnlGrdDODA;
        protected global::System.Web.UI.WebControls.GridView grdDODA;
        protected global::System.Web.UI.WebControls.Label lblPrueba;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
