namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TransferProofSearch
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Label lblFolio;
        protected global::System.Web.UI.WebControls.TextBox txtFolio;
        protected global::System.Web.UI.WebControls.Label lblExpeditionDate;
        protected global::System.Web.UI.WebControls.TextBox txtFrom;
        protected global::DrameTec.Calendar2.Calendar calFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender mmeFrom;
        protected global::System.Web.UI.WebControls.TextBox txtTo;
        protected global::DrameTec.Calendar2.Calendar calTo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeTo;
        protected global::System.Web.UI.WebControls.Label lblPeriod;
        protected global::System.Web.UI.WebControls.TextBox txtPeriodFrom;
        protected global::DrameTec.Calendar2.Calendar calPeriodFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender meePEriodFrom;
        protected global::System.Web.UI.WebControls.TextBox txtToPeriod;
        protected global::DrameTec.Calendar2.Calendar calToPeriod;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToPeriod;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblType;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired acCustomer;
        protected global::System.Web.UI.WebControls.Label lblSearch;
        protected global::System.Web.UI.WebControls.RadioButtonList rblSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDetails;
        protected global::System.Web.UI.WebControls.Label lblDestino;
        protected global::System.Web.UI.WebControls.DropDownList ddlDestiny;
        protected global::System.Web.UI.WebControls.Label lblQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuantityInit;
        protected global::System.Web.UI.WebControls.Label lblToQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuantityEnd;
        protected global::System.Web.UI.WebControls.Label lblPartModel;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPart;
        protected global::System.Web.UI.WebControls.RadioButtonList rblQuantity;
        protected global::System.Web.UI.WebControls.Label lblDocument;
        protected global::System.Web.UI.WebControls.TextBox txtDocument;
        protected global::System.Web.UI.WebControls.Button btnTool;
        protected global::System.Web.UI.WebControls.Label lblImpoExpoDate;
        protected global::System.Web.UI.WebControls.TextBox txtFromPedimento;
        protected global::DrameTec.Calendar2.Calendar calFromPedimento;
        protected global::AjaxControlToolkit.MaskedEditExtender mmeFromPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtToPedimento;
        protected global::DrameTec.Calendar2.Calendar calToPedimento;
        protected global::AjaxControlToolkit.MaskedEditExtender mmeToPedimento;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMessageError;
        protected global::System.Web.UI.WebControls.Label lblCountResults;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHeaderResult;
        protected global::Obout.Grid.Grid grdHeader;
        protected global::Obout.Grid.GridTemplate griTempTPFolio;
        protected global::Obout.Grid.GridTemplate griTempActions;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDetailResult;
        protected global::System.Web.UI.WebControls.GridView grdDetail;
    }
}
