namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CarrierPerformanceDashboard
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Title;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnFullScreen;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnExitFullScreen;
        protected global::System.Web.UI.UpdatePanel udpType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblType;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransportSupplier;
        protected global::System.Web.UI.WebControls.DropDownList ddlYear;
        protected global::System.Web.UI.WebControls.DropDownList ddlLocation;
        protected global::System.Web.UI.WebControls.ListView lvLoadTypes;
        protected global::System.Web.UI.WebControls.Button btnChangeLoadType;
        protected global::System.Web.UI.UpdatePanel udpDashboard;
        protected global::System.Web.UI.WebControls.HiddenField hdnTypeOperation;
        protected global::System.Web.UI.WebControls.Label lblNoRelatedData;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblDashboardContainer;
        protected global::Dundas.Charting.WebControl.Chart crtCarrierPerformance;
        protected global::System.Web.UI.WebControls.GridView grdFreightAnalysis;
    }
}
