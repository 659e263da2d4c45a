namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomQueryEdit
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomQuery;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqName;
        protected global::System.Web.UI.WebControls.Label lblTables;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqDescription;
        protected global::System.Web.UI.WebControls.Panel pnlTrvLocation;
        protected global::System.Web.UI.WebControls.Literal trvTables;
        protected global::System.Web.UI.UpdatePanel upSQLEditor;
        protected global::SupplyTrack.WEB.UserControls.EditorSQL ctrlSQL;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
