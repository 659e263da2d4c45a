namespace SupplyTrack.WEB.Forms {

    public partial class Pag_AddCauses {

        protected global::System.Web.UI.ScriptManager scm1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.HiddenField hfIdCausa;
        protected global::System.Web.UI.WebControls.HiddenField hfIdCriteria;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDescription;
        protected global::System.Web.UI.UpdatePanel upEvaluationCriteria;
        protected global::System.Web.UI.WebControls.DropDownList ddlEvaluationCriteria;
        protected global::System.Web.UI.WebControls.DropDownList ddlLanguage;
        protected global::System.Web.UI.WebControls.CheckBox cbActive;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCausesResults;
        protected global::System.Web.UI.WebControls.GridView grdCausesResult;

    }

}
