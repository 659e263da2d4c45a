namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_QuoteMenu
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Button ButtonNuevo;
        protected global::System.Web.UI.WebControls.Button ButtonConsultar;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchQuotationNumber ctrlQuote;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchQuote ctrlReference;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel sspService;
        protected global::System.Web.UI.WebControls.Label lblAnnex;
        protected global::System.Web.UI.WebControls.DropDownList ddlAnnex;
        protected global::System.Web.UI.WebControls.Label lblTransport;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransport;
        protected global::System.Web.UI.WebControls.Label lblLogisticRoute;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes ctrlRoute;
        protected global::System.Web.UI.WebControls.Label lblValQuote;
        protected global::System.Web.UI.WebControls.Label lblFrom;
        protected global::System.Web.UI.WebControls.TextBox txtValFrom;
        protected global::DrameTec.Calendar2.Calendar calValFrom;
        protected global::System.Web.UI.WebControls.Label lblReqValFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFromDateQuote;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFromDateQuote;
        protected global::System.Web.UI.WebControls.Label lblFormatoFrom;
        protected global::System.Web.UI.WebControls.Label lblTo;
        protected global::System.Web.UI.WebControls.TextBox txtValTo;
        protected global::DrameTec.Calendar2.Calendar calValTo;
        protected global::System.Web.UI.WebControls.Label lblReqValTo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToDateQuote;
        protected global::AjaxControlToolkit.MaskedEditValidator mevToDateQuote;
        protected global::System.Web.UI.WebControls.Label lblFormatoTo;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity ctrlSupplier;
        protected global::System.Web.UI.WebControls.Label lblQuoteStatus;
        protected global::System.Web.UI.WebControls.RadioButtonList rblStatus;
        protected global::System.Web.UI.WebControls.Label lblPremium;
        protected global::System.Web.UI.WebControls.RadioButtonList rblPremium;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView grdQuote;
    }
}
