namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SATFielSearch
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel upResult1;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Button ButtonConsultar;

        protected global::System.Web.UI.WebControls.Button btnNuevo;

        protected global::System.Web.UI.WebControls.Label lblCode;

        protected global::System.Web.UI.WebControls.TextBox txtCode;

        protected global::System.Web.UI.WebControls.Label lblRFC;

        protected global::System.Web.UI.WebControls.TextBox txtRFC;

        protected global::System.Web.UI.WebControls.CheckBox chkActive;

        protected global::System.Web.UI.UpdatePanel upResult2;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.Panel PanelColumns;

        protected global::Obout.Grid.Grid tblDetails;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
