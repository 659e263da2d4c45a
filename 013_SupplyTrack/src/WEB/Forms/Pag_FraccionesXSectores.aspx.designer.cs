namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_FraccionesXSectores
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblSector;
        protected global::System.Web.UI.WebControls.DropDownList ddlSector;
        protected global::System.Web.UI.UpdatePanel updGrdFraccionesXSector;
        protected global::System.Web.UI.WebControls.Label lblErrorSector;
        protected global::System.Web.UI.WebControls.GridView grdFraccionesXSector;
    }
}
