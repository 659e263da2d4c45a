namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LandedCostDetailChart
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::System.Web.UI.WebControls.Label lblPartNumber;

        protected global::System.Web.UI.WebControls.Label lblUnitPrice;

        protected global::System.Web.UI.WebControls.Label lblAfterLandedCost;

        protected global::System.Web.UI.WebControls.Label lblPercentageIncrease;

        protected global::System.Web.UI.WebControls.Label lblCurrency;

        protected global::Dundas.Charting.WebControl.Chart crtLandedCost;
    }
}
