namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddIdentificadoresXFraccion
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrdPartidas;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label lblMensajes;

        protected global::System.Web.UI.UpdatePanel upGrdIdentificadoresXFraccion;

        protected global::System.Web.UI.WebControls.GridView grdIdentifiersXFraccion;

        protected global::System.Web.UI.WebControls.HyperLink Fraccion;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
