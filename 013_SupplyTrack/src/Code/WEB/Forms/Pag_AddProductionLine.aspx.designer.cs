namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddProductionLine
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel udpPanel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClean;
        protected global::System.Web.UI.WebControls.Label lbNumber;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNumber;
        protected global::System.Web.UI.WebControls.Label lbDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDescription;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView grdLines;
    }
}
