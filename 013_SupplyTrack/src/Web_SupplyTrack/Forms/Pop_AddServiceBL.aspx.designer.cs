namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddServiceBL
    {
        protected global::System.Web.UI.ScriptManager sm;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Panel pnlGridView;

        protected global::System.Web.UI.WebControls.GridView grdQuote;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
