namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddNormasXFraccion
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrdNormas;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.WebControls.Label lblMensajes;
        protected global::System.Web.UI.UpdatePanel upGrdNormasXFraccion;
        protected global::System.Web.UI.WebControls.GridView grdNormasXFraccion;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::DrameTec.Window.Dialog dlgAddPermiso;
        protected global::System.Web.UI.WebControls.Label lblFracionD;
        protected global::System.Web.UI.WebControls.Label lblFraccionV;
        protected global::System.Web.UI.WebControls.Label lblPermisoCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlPermisoCode;
        protected global::System.Web.UI.WebControls.CompareValidator cvPermisoCode;
        protected global::System.Web.UI.WebControls.Label lblNumeroPermiso;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPermiso;
        protected global::System.Web.UI.WebControls.Label lblFirmaDescargo;
        protected global::System.Web.UI.WebControls.TextBox txtFirmaDescargo;
        protected global::System.Web.UI.WebControls.Label lblValorComercialDolares;
        protected global::System.Web.UI.WebControls.TextBox txtValorComercialDolares;
        protected global::System.Web.UI.WebControls.Label lblCantidadUMTUMC;
        protected global::System.Web.UI.WebControls.TextBox txtCantidadUMTUMC;
        protected global::System.Web.UI.WebControls.Label lblAddToConfig;
        protected global::System.Web.UI.WebControls.CheckBox chkAddToConfig;
        protected global::System.Web.UI.WebControls.HiddenField hdnFraccion;
        protected global::System.Web.UI.WebControls.Button btnAplyIE;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCancelIE;
        protected global::DrameTec.Window.Dialog dlgDesc;
    }
}
