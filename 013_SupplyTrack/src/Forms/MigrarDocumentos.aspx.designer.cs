namespace SupplyTrack.WEB.Forms
{
    public partial class MigrarDocumentos
    {
        protected global::System.Web.UI.ScriptManager ScriptManagerMigracion;

        protected global::System.Web.UI.UpdatePanel UpdatePanelmigracion;

        protected global::System.Web.UI.WebControls.HiddenField HiddenTotal;

        protected global::System.Web.UI.WebControls.HiddenField HiddenCount;

        protected global::System.Web.UI.WebControls.HiddenField HiddenNotFound;

        protected global::System.Web.UI.WebControls.Button btnGuardar;

        protected global::System.Web.UI.WebControls.Label lbNumRegister;

        protected global::System.Web.UI.WebControls.Label LbNotFound;
    }
}
