namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GeneralContentAdmin
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblContentId;
        protected global::System.Web.UI.WebControls.TextBox txtContentId;
        protected global::System.Web.UI.WebControls.Button btnSearchContent;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::DrameTec.Editor.Editor editor;
        protected global::System.Web.UI.WebControls.Label lblMessages;
    }
}
