namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_OrderShipmentStatus
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Label lblCompany;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::System.Web.UI.WebControls.Label lblOrderNumber;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtOrdenNumber;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCustomers;
        protected global::System.Web.UI.WebControls.Label lblOrderDate;
        protected global::System.Web.UI.WebControls.TextBox dtpOrderDateFrom;
        protected global::DrameTec.Calendar2.Calendar calOrderDateFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevOrderDateFrom;
        protected global::System.Web.UI.WebControls.Label lblTo;
        protected global::System.Web.UI.WebControls.TextBox dtpOrderDateTo;
        protected global::DrameTec.Calendar2.Calendar calOrderDateTo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFechaFinal;
        protected global::System.Web.UI.WebControls.CompareValidator compFechaFinal;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFechaFinal;
        protected global::System.Web.UI.WebControls.Label lblShipmentStatus;
        protected global::System.Web.UI.WebControls.TextBox txtShipmentstatus;
        protected global::System.Web.UI.WebControls.Label lblModel;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtModel;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblRecordsFound;
        protected global::System.Web.UI.WebControls.GridView grdOrders;
    }
}
