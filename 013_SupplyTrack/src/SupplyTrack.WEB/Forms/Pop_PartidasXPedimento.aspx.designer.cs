namespace SupplyTrack.WEB.Forms
{

    public partial class Pop_PartidasXPedimento
    {

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrdPartidas;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label lblMensajes;

        protected global::System.Web.UI.WebControls.DataGrid grdPartidas;

        protected global::System.Web.UI.WebControls.Label lblModifiedWarning;
    }
}
