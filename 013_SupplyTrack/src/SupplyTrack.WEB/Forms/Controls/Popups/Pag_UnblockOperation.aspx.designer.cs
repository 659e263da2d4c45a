namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UnblockOperation
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList cbmDocumentType;
        protected global::System.Web.UI.UpdatePanel udpData;
        protected global::System.Web.UI.WebControls.Label lblTitleGrid;
        protected global::Obout.Grid.Grid grdOperation;
        protected global::Obout.Grid.GridTemplate StatusOperationData;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.HiddenField hdnSelected;
        protected global::System.Web.UI.WebControls.HiddenField hdnMaxSelected;
    }
}
