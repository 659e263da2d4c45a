// Written for the build: the controls of Pag_GlobalTransportationDashboard that its code uses and no designer file declares (the part of its
// .designer.cs that is absent), typed from their use in the code.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GlobalTransportationDashboard
    {
        protected global::System.Web.UI.WebControls.DropDownList DropDownListMonth;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListYear;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LblDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LblDetailTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LblTotalLocationTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LblTotalSubtitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LblTotalTitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnExitFullScreen;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnFullScreen;
        protected global::System.Web.UI.WebControls.Button btnShowDashboardType;
        protected global::Dundas.Charting.WebControl.Chart chartGlobalTrans;
        protected global::Dundas.Charting.WebControl.Chart chartGlobalTransLocations;
        protected global::Dundas.Charting.WebControl.Chart chartGlobalTransType;
        protected global::System.Web.UI.WebControls.HiddenField hdnPreviousExplodedIndex;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.RadioButton rbPurchase;
        protected global::System.Web.UI.WebControls.RadioButton rbSales;
        protected global::System.Web.UI.WebControls.RadioButton rbTotal;
        protected global::System.Web.UI.WebControls.Table tblAnalysis;
    }
}
