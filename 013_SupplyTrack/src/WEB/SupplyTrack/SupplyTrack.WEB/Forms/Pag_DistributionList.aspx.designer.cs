namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DistributionList
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnSearchDistributionLists;
        protected global::System.Web.UI.WebControls.Button btnReload;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSearch;
        protected global::System.Web.UI.UpdatePanel UpdatePanelSearch;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rdbYes;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rdbNo;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rdbAll;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGridResults;
        protected global::System.Web.UI.WebControls.GridView grdDistributionLists;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trNew;
        protected global::System.Web.UI.UpdatePanel UpdatePanelCreate;
        protected global::System.Web.UI.WebControls.TextBox txtNewName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvtextNewName;
        protected global::System.Web.UI.WebControls.Label lblValidNewName;
        protected global::System.Web.UI.WebControls.CheckBox chkCompany;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompanies;
        protected global::System.Web.UI.WebControls.CheckBox chkProfile;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblProfile;
        protected global::System.Web.UI.WebControls.DropDownList ddlProfiles;
        protected global::System.Web.UI.WebControls.Button btnCreateList;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trEdit;
        protected global::System.Web.UI.UpdatePanel UpdatePanelEdit;
        protected global::System.Web.UI.WebControls.TextBox txtEditName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvtxtEditName;
        protected global::System.Web.UI.WebControls.Label lblValidEditName;
        protected global::System.Web.UI.WebControls.TextBox txtEditDescription;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.Button btnApplyEdit;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGridEditResults;
        protected global::System.Web.UI.UpdatePanel UpdateGridItems;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.GridView grdDistributionListsItems;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOpenPopUsers;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
