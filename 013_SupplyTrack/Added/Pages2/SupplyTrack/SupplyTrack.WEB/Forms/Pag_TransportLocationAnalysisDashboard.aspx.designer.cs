// Written for the build: the control declarations of Pag_TransportLocationAnalysisDashboard (src/SupplyTrack/SupplyTrack.WEB/Forms/Pag_TransportLocationAnalysisDashboard.aspx.cs), which no designer file holds;
// the types are the ones the code-behind uses (and that other pages' designer files give the same control names).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TransportLocationAnalysisDashboard
    {
        protected global::Dundas.Charting.WebControl.Chart crtCarrierPerformance;
        protected global::Dundas.Charting.WebControl.Chart crtFreightExpenses;
        protected global::Dundas.Charting.WebControl.Chart crtOvercharges;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonths;
        protected global::System.Web.UI.WebControls.GridView grdCarrierAnalysisDetail;
        protected global::System.Web.UI.WebControls.GridView grdCarrierAnalysisTotals;
        protected global::System.Web.UI.WebControls.GridView grdFreightExpenses;
        protected global::System.Web.UI.WebControls.Label lblEstimatedTotal;
        protected global::System.Web.UI.WebControls.Label lblOverchargesTotal;
        protected global::System.Web.UI.WebControls.Label lblTotal;
        protected global::System.Web.UI.WebControls.Panel pnlGrdCnt;
        protected global::System.Web.UI.WebControls.Panel pnlGrdFtr;
        protected global::System.Web.UI.WebControls.Panel pnlGrdGeneralContainer;
        protected global::System.Web.UI.WebControls.Panel pnlGrdHdr1;
        protected global::System.Web.UI.WebControls.Panel pnlGrdHdr2;
        protected global::System.Web.UI.WebControls.RadioButtonList rblOperationType;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seTransportSupplier;
        protected global::System.Web.UI.WebControls.Table tblGrdCarrierAnalysisDetailFooter;
        protected global::System.Web.UI.WebControls.Table tblGrdCarrierAnalysisDetailHeader;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdGrdHdr1Center;
        protected global::System.Web.UI.WebControls.TextBox txtYear;
    }
}
