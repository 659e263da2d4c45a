namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailPedimentoDetail
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoice;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLocationSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLocationCustomer;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplier;
        protected global::System.Web.UI.WebControls.TextBox txtItem;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revItem;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revQuantity;
        protected global::System.Web.UI.UpdatePanel udpPedimento;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPedimento;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPedimento ssPedimento;
        protected global::System.Web.UI.WebControls.Image imgDocumentRelatedToAnotherInvoice;
        protected global::System.Web.UI.WebControls.CompareValidator cvPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtUnitPrice;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revUnitaryPrice;
        protected global::System.Web.UI.UpdatePanel udpService;
        protected global::System.Web.UI.HtmlControls.HtmlSelect ddlContributions;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdContribution;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdService;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdAnnex;
        protected global::System.Web.UI.WebControls.DropDownList ddlCurrency;
        protected global::System.Web.UI.WebControls.CompareValidator cvCurrency;
        protected global::System.Web.UI.WebControls.TextBox txtCurrencyConversion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCurrencyConversion;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revCurrencyConversion;
        protected global::System.Web.UI.WebControls.TextBox txtExchangeRate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvExchangeRate;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revExchangeRate;
        protected global::Obout.Grid.Grid grdTaxes;
        protected global::Obout.Grid.GridTemplate SelectTax;
        protected global::Obout.Grid.GridTemplate NameNormalView;
        protected global::Obout.Grid.GridTemplate RateNormalView;
        protected global::Obout.Grid.GridTemplate TaxOverTaxNormalView;
        protected global::System.Web.UI.WebControls.TextBox txtComments;
    }
}
