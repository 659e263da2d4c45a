namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PendingSerialNumbers
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPendingSerialNumbers;
        protected global::System.Web.UI.WebControls.HiddenField hdnPendingSerialNumbers;
        protected global::System.Web.UI.WebControls.GridView grdPendingSerialNumbers;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditSerialNumbers;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoice;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLocationSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLocationCustomer;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomer;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoiceDetail;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdFraction;
        protected global::System.Web.UI.WebControls.HiddenField hdnAuto;
        protected global::System.Web.UI.WebControls.HiddenField hdnSerialNumberRequired;
        protected global::System.Web.UI.WebControls.TextBox txtItem;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revItem;
        protected global::System.Web.UI.WebControls.TextBox txtPartModel;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPartModel;
        protected global::System.Web.UI.WebControls.Label lblPartModelDescription;
        protected global::System.Web.UI.WebControls.HiddenField hdnPartModelDescription;
        protected global::System.Web.UI.WebControls.Label lblCMU;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCMU;
        protected global::System.Web.UI.WebControls.TextBox txtCMUQuantity;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revCMUQuantity;
        protected global::System.Web.UI.WebControls.Label lblPMU;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPMU;
        protected global::System.Web.UI.WebControls.TextBox txtPMUQuantity;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revPMUQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtUnitaryPrice;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revUnitaryPrice;
        protected global::System.Web.UI.WebControls.TextBox txtPIN;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.DropDownList ddlState;
        protected global::System.Web.UI.WebControls.TextBox TxtSeries;
        protected global::System.Web.UI.WebControls.Button ButtonAddSerie;
        protected global::System.Web.UI.WebControls.Button ButtonDeleteAllSerie;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Obout.Grid.Grid grdSerialNumbers;
        protected global::Obout.Grid.GridTemplate Delete;
        protected global::Obout.Grid.GridTemplate addSerialNumbersTemplate;
        protected global::Obout.Grid.GridTemplate saveSerialNumbersTemplate;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentSerialNumbersLst;
        protected global::System.Web.UI.WebControls.HiddenField hdnNewSerialNumbersLst;
        protected global::System.Web.UI.WebControls.HiddenField hdnDeletedOriginalSerialNumbersLst;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.ScriptManager smButtons;
        protected global::System.Web.UI.UpdatePanel udpButtons;
        protected global::System.Web.UI.WebControls.Button btnValidatePartServer;
        protected global::System.Web.UI.WebControls.Button btnValidateModelServer;
    }
}
