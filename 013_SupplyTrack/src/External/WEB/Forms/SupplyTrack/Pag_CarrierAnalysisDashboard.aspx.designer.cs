namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CarrierAnalysisDashboard
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnFullScreen;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnExitFullScreen;
        protected global::System.Web.UI.UpdatePanel udpTransportSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seTransportSupplier;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonths;
        protected global::System.Web.UI.WebControls.TextBox txtYear;
        protected global::System.Web.UI.WebControls.RadioButtonList rblOperationType;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.UpdatePanel udpDashboard;
        protected global::System.Web.UI.WebControls.GridView grdFreightBilling;
        protected global::System.Web.UI.WebControls.Label lblEstimatedTotal;
        protected global::System.Web.UI.WebControls.Label lblOverchargesTotal;
        protected global::System.Web.UI.WebControls.Label lblTotal;
        protected global::Dundas.Charting.WebControl.Chart crtFreightBilling;
        protected global::Dundas.Charting.WebControl.Chart crtOvercharges;
        protected global::System.Web.UI.WebControls.GridView grdFreightAnalysis;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsJan;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsFeb;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsMar;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsApr;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsMay;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsJun;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsJul;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsAug;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsSep;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsOct;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsNov;
        protected global::System.Web.UI.WebControls.Label lblTotalOperationsDec;
        protected global::System.Web.UI.WebControls.Label lblTotalOperations;
        protected global::System.Web.UI.WebControls.Label lblFreightAnalysisTotal;
        protected global::Dundas.Charting.WebControl.Chart crtCarrierPerformance;
        protected global::System.Web.UI.WebControls.Panel pnlGrdGeneralContainer;
        protected global::System.Web.UI.WebControls.Panel pnlGrdHdr1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdGrdHdr1Center;
        protected global::System.Web.UI.WebControls.Panel pnlGrdHdr2;
        protected global::System.Web.UI.WebControls.Table tblGrdRouteEquipmentDetailHeader;
        protected global::System.Web.UI.WebControls.Panel pnlGrdCnt;
        protected global::System.Web.UI.WebControls.DataList dlRoutes;
        protected global::System.Web.UI.WebControls.GridView grdRouteEquipmentDetail;
        protected global::System.Web.UI.WebControls.GridView grdRouteTotals;
        protected global::System.Web.UI.WebControls.Panel pnlGrdFtr;
        protected global::System.Web.UI.WebControls.Table tblGrdRouteEquipmentDetailFooter;
        protected global::System.Web.UI.WebControls.Label lblEquipmentRouteTotalOperations;
        protected global::System.Web.UI.WebControls.Label lblEquipmentRouteTotalByRoute;
        protected global::Dundas.Charting.WebControl.Chart crtEquipmentAnalysis;
    }
}
