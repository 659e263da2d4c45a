namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ComplementoPrePedimento
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.CustomValidator custError;

        protected global::System.Web.UI.UpdatePanel upDetalles;

        protected global::System.Web.UI.WebControls.DataGrid grdDetalles;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
