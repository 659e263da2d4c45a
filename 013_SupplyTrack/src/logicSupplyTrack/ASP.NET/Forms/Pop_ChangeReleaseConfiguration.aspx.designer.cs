namespace SupplyTrack.WEB.Forms {
    public partial class Pop_ChangeReleaseConfiguration {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.UpdatePanel udpSelectedConfiguration;
        protected global::System.Web.UI.WebControls.HiddenField hdnSelectedConfigurationId;
        protected global::System.Web.UI.WebControls.Label lblSupplierLocation;
        protected global::System.Web.UI.WebControls.Label lblCustomerLocation;
        protected global::System.Web.UI.WebControls.Label lblOriginLocation;
        protected global::System.Web.UI.WebControls.Label lblDestinationLocation;
        protected global::System.Web.UI.WebControls.Label lblPartModel;
        protected global::System.Web.UI.WebControls.Label lblPackageSetting;
        protected global::System.Web.UI.WebControls.Label lblFirmEvents;
        protected global::System.Web.UI.WebControls.Label lblForecastEvents;
        protected global::System.Web.UI.WebControls.Label lblMaxTimeBetweenEvents;
        protected global::System.Web.UI.WebControls.Label lblQuantityPerEvent;
        protected global::System.Web.UI.WebControls.Label lblGenerateConsecutiveNumbers;
        protected global::System.Web.UI.WebControls.Label lblQuantityPerPackage;
        protected global::System.Web.UI.WebControls.Label lblGenerateFromInvoice;
        protected global::System.Web.UI.WebControls.Label lblValidFrom;
        protected global::System.Web.UI.WebControls.Label lblValidTo;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblReleaseConfigurations;
        protected global::System.Web.UI.UpdatePanel udpReleaseConfigurations;
        protected global::System.Web.UI.WebControls.GridView grdReleaseConfigurations;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
