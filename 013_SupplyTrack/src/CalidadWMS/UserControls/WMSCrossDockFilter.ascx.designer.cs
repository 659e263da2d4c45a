namespace SupplyTrack.WEB.UserControls
{
    public partial class WMSCrossDockFilter
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trWMSReception;
        protected SupplyTrackSearchOrder CtrlSearchOrderWMSReception;
        protected SupplyTrackSearchRelease CtrlSearchReleaseWMSReception;
        protected SupplyTrackSearchInvoice CtrlSearchInvoiceWMSReception;
        protected SupplyTrackSearchPartModel CtrlSearchPartModelWMSReception;
        protected SupplyTrackSearchBL CtrlSearchBLWMSReception;
        protected SupplyTrackSearchWMSReception CtrlSearchWMSReception;
        protected global::System.Web.UI.WebControls.TextBox txtSerieInvoiceWMSReception;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDateWMSReception;
        protected global::DrameTec.Calendar2.Calendar calInvoiceDateWMSReception;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInvoiceDateWMSReception;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInvoiceDateWMSReception;
        protected global::System.Web.UI.WebControls.TextBox txtFromWMSReception;
        protected global::DrameTec.Calendar2.Calendar CalendarFromWMSReception;
        protected global::AjaxControlToolkit.MaskedEditExtender mmeFromWMSReception;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFromWMSReception;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqTxtFromWMSReception;
        protected global::System.Web.UI.WebControls.TextBox txtToWMSReception;
        protected global::DrameTec.Calendar2.Calendar CalendarToWMSReception;
        protected global::AjaxControlToolkit.MaskedEditExtender meeToWMSReception;
        protected global::AjaxControlToolkit.MaskedEditValidator mevToWMSReception;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqTxtToWMSReception;
        protected SupplyTrackSearchInvoice CtrlSearchInvoiceTemporaryWMSReception;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.WebControls.RadioButtonList rblStatus;
        protected global::System.Web.UI.WebControls.Label lblVehicle;
        protected global::System.Web.UI.WebControls.TextBox txtVehicle;
        protected global::System.Web.UI.WebControls.Label lblSupplier;
        protected SupplyTrackAutocompleteAdd txtSupplier;
        protected global::System.Web.UI.WebControls.Label lblCDNumber;
        protected global::System.Web.UI.WebControls.TextBox txtCDNumber;
        protected global::System.Web.UI.WebControls.Label lblGALDARIONumber;
        protected global::System.Web.UI.WebControls.TextBox txtGALDARIONumber;
        protected global::System.Web.UI.WebControls.Label lblCustom;
        protected global::System.Web.UI.WebControls.TextBox txtCustom;
        protected global::System.Web.UI.WebControls.Label lblPatent;
        protected global::System.Web.UI.WebControls.TextBox txtPatent;
        protected global::System.Web.UI.WebControls.Label lblCode;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.Label lblDispatchDate;
        protected global::System.Web.UI.WebControls.TextBox txtDispatchDate;
        protected global::DrameTec.Calendar2.Calendar CalendarDispatchDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
    }
}
