namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ErrorsResultsLayoutLoaded
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlTable tableErrorsResultsReleaseEvents;

        protected global::System.Web.UI.WebControls.HiddenField idLoad;

        protected global::System.Web.UI.WebControls.GridView grdErrorsResultsReleaseEvents;
    }
}
