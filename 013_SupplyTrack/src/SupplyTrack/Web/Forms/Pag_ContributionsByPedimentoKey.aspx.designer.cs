namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ContributionsByPedimentoKey
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress2;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblPedimentoCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlPedimentosCodes;
        protected global::System.Web.UI.WebControls.Label lblContributions;
        protected global::System.Web.UI.WebControls.CheckBoxList chkLstContributions;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
