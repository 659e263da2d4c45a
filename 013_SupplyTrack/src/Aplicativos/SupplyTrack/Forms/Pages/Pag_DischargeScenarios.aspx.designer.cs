namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DischargeScenarios
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnGoNew;
        protected global::System.Web.UI.WebControls.Button btnGoSearch;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtScenarioName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvtxtScenarioName;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trViewScenario;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblViewScenario;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrdDischargeScenarios;
        protected global::System.Web.UI.WebControls.GridView grdScenarios;
        protected global::SupplyTrack.Controls.ScriptSection ScriptSection1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trViewScenarioItems;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblViewScenarioItems;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrdDischargeScenarioItems;
        protected global::System.Web.UI.WebControls.GridView grdScenarioItems;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trButtonsAddDelete;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
        protected global::SupplyTrack.Controls.ScriptSection ScriptSection2;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::SupplyTrack.Controls.ScriptSection ScriptSection3;
        protected global::SupplyTrack.Controls.CustomPostBack cpbAddItem;
    }
}
