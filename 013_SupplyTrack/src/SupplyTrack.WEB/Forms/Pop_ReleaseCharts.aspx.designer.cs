namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ReleaseCharts
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::System.Web.UI.UpdatePanel udpChartTypes;
        protected global::System.Web.UI.WebControls.RadioButtonList rdlChartTypes;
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
        protected global::System.Web.UI.UpdatePanel udpCharts;
        protected global::Dundas.Charting.WebControl.Chart crtInvoicedScheduledComparative;
        protected global::Dundas.Charting.WebControl.Chart crtDemandVariation;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
