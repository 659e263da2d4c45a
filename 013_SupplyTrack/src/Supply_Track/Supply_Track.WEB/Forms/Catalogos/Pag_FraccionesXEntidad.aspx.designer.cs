namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_FraccionesXEntidad
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.UpdatePanel udpSchedule;
        protected global::System.Web.UI.WebControls.Label lblFraccion;
        protected global::System.Web.UI.WebControls.TextBox txtFraccion;
        protected global::System.Web.UI.WebControls.Label lblPais;
        protected global::System.Web.UI.WebControls.DropDownList ddlPais;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView grdFraccionesXEntidad;
    }
}
