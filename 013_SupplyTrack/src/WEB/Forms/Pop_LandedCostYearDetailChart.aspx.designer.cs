namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LandedCostYearDetailChart
    {
        protected global::System.Web.UI.ScriptManager scm1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Dundas.Charting.WebControl.Chart chUnitCost;
    }
}
