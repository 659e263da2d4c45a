namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LandedCostYear
    {
        protected global::System.Web.UI.ScriptManager scm1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Label lblPart;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPart;
        protected global::System.Web.UI.WebControls.Label lblVendor;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired acSupplier;
        protected global::System.Web.UI.WebControls.Label lblOrigin;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired acOrigin;
        protected global::System.Web.UI.WebControls.Label lblYear;
        protected global::System.Web.UI.WebControls.DropDownList ddlYear;
        protected global::System.Web.UI.WebControls.CompareValidator cvYear;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Panel pnlResult;
        protected global::System.Web.UI.WebControls.GridView grdLandedCost;
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCharts;
        protected global::Dundas.Charting.WebControl.Chart chLandedCostYear;
        protected global::System.Web.UI.WebControls.GridView grdAnnualSummary;
        protected global::System.Web.UI.WebControls.HiddenField hdnTotalParts;
        protected global::System.Web.UI.WebControls.HiddenField hdnUnitCost;
    }
}
