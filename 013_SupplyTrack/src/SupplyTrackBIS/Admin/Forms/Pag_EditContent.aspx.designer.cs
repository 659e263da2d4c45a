namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_EditContent
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.HiddenField hdnItsNew;

        protected global::System.Web.UI.WebControls.Label lblContentId;

        protected global::System.Web.UI.WebControls.TextBox txtContentId;

        protected global::System.Web.UI.WebControls.DropDownList ddlCulture;

        protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsPrivate;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox TextBoxTitle;

        protected global::System.Web.UI.WebControls.Label LblEncrypted;

        protected global::System.Web.UI.WebControls.Button btnSearchContent;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::DrameTec.Editor.Editor editor;

        protected global::System.Web.UI.WebControls.Label lblMessages;
    }
}
