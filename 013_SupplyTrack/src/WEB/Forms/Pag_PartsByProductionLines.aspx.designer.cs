namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PartsByProductionLines
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label lblProductionLine;

        protected global::System.Web.UI.WebControls.Label lblparts;

        protected global::System.Web.UI.WebControls.TextBox txtProductionLine;

        protected global::System.Web.UI.WebControls.TextBox txtParts;

        protected global::System.Web.UI.WebControls.Image imgLoading;

        protected global::System.Web.UI.UpdatePanel udpBoxes;

        protected global::System.Web.UI.WebControls.ListBox lstProductionLine;

        protected global::System.Web.UI.WebControls.CheckBoxList chkParts;

        protected global::System.Web.UI.WebControls.Label lblCount;

        protected global::System.Web.UI.WebControls.Button btnDownloadLayout;
    }
}
