namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_InventoryCharts
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Label lblSupplierCustomerText;
        protected global::System.Web.UI.WebControls.Label lblSupplierCustomerData;
        protected global::System.Web.UI.WebControls.Label lblPartModelText;
        protected global::System.Web.UI.WebControls.Label lblPartModelData;
        protected global::System.Web.UI.WebControls.Label lblLocation;
        protected global::System.Web.UI.UpdatePanel udpFilterParameters;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtInitialTime;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialTime;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialTime;
        protected global::System.Web.UI.WebControls.TextBox txtEndTime;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndTime;
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndTime;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.UpdatePanel udpChartType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblChartType;
        protected global::System.Web.UI.UpdatePanel udpChart;
        protected global::Dundas.Charting.WebControl.Chart crtInventoryBehavior;
        protected global::System.Web.UI.WebControls.Panel pnlReleaseChart;
        protected global::Dundas.Charting.WebControl.Chart crtReleaseInventoryLevels;
        protected global::System.Web.UI.WebControls.GridView grdReleaseFirstEvents;
        protected global::System.Web.UI.WebControls.GridView grdReleaseForecastEvents;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
