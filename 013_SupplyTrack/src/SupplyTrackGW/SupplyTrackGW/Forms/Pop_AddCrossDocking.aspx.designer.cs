namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCrossDocking
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel udpCrossDocking;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::Obout.Grid.Grid grdCrossDocking;

        protected global::Obout.Grid.GridTemplate AddTemplate;

        protected global::Obout.Grid.GridTemplate equipmentNumberTemplate;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Label lblDestiny;

        protected global::WebControlsEx.DropDownListEx ddlDestiny;

        protected global::System.Web.UI.WebControls.CompareValidator cvDestiny;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
