namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DischargeForDestruction
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Label lblTitleDischargeForDestruction;
        protected global::System.Web.UI.WebControls.Button btnPrint;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.TextBox txtFolio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::DrameTec.Calendar2.Calendar calDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDate;
        protected global::AjaxControlToolkit.MaskedEditValidator vldDate;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.CustomValidator cusError;
        protected global::System.Web.UI.UpdatePanel upMaterialsForDestruction;
        protected global::System.Web.UI.WebControls.GridView grdMaterialsForDestruction;
        protected global::System.Web.UI.WebControls.Button btnDeleteMaterials;
        protected global::System.Web.UI.WebControls.Button btnDischarge;
        protected global::System.Web.UI.UpdatePanel upTitleResultDischarge;
        protected global::System.Web.UI.WebControls.Label lblDischargeResultTitle;
        protected global::System.Web.UI.UpdatePanel upResultDischarge;
        protected global::System.Web.UI.WebControls.Repeater RepeaterResultDischarge;
        protected global::System.Web.UI.UpdatePanel upNotDischargeResultTitle;
        protected global::System.Web.UI.WebControls.Label lblNotDischargeResultTitle;
        protected global::System.Web.UI.UpdatePanel upResultNotDischarge;
        protected global::System.Web.UI.WebControls.Repeater RepeaterNotResultDischarge;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMessages;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
