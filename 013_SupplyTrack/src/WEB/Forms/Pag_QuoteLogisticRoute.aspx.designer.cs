namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_QuoteLogisticRoute
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel pnlQuote;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel upResult;
        protected global::System.Web.UI.WebControls.Label lblLogRoute;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes ctrlRoute;
        protected global::System.Web.UI.WebControls.Label lblEquipment;
        protected global::System.Web.UI.WebControls.DropDownList ddlEquipment;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity searchSupplier;
        protected global::System.Web.UI.WebControls.Label lblEfectiveDate;
        protected global::System.Web.UI.WebControls.TextBox txtFrom;
        protected global::DrameTec.Calendar2.Calendar calFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender mmeFrom;
        protected global::System.Web.UI.WebControls.TextBox txtTo;
        protected global::DrameTec.Calendar2.Calendar calTo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeTo;
        protected global::System.Web.UI.WebControls.Label lblInForce;
        protected global::System.Web.UI.WebControls.RadioButtonList rbInForce;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrdQuotes;
        protected global::System.Web.UI.WebControls.GridView grdQuotes;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
