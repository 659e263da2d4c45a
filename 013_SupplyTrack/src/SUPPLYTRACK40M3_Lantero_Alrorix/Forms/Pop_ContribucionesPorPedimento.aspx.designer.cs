namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ContribucionesPorPedimento
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel udpCustomPackage;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;

        protected global::System.Web.UI.WebControls.GridView grdContribucionesXPedimento;

        protected global::System.Web.UI.WebControls.CustomValidator custError;

        protected global::System.Web.UI.WebControls.Label lblMensajes;
    }
}
