namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GroupMassUpdate
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblGroup;
        protected global::System.Web.UI.WebControls.DropDownList ddlGroup;
        protected global::System.Web.UI.WebControls.CompareValidator comGroup;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdGroup;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.DropDownList ddlCountry;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidatorCountry;
        protected global::System.Web.UI.WebControls.Label lblTypeOfMaterialML;
        protected global::System.Web.UI.WebControls.DropDownList ddlTypeOfMaterialML;
        protected global::System.Web.UI.WebControls.Label lblHTSCode;
        protected global::System.Web.UI.WebControls.TextBox txtHTSCode;
        protected global::System.Web.UI.WebControls.Label lblHTSCodeValue;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkFraccion;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnTarifa;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkSummaryHTS;
        protected global::System.Web.UI.WebControls.Label lblTypeOfMaterial;
        protected global::System.Web.UI.WebControls.DropDownList ddlTypeOfMaterial;
        protected global::System.Web.UI.WebControls.Label lblUSMaterialType;
        protected global::System.Web.UI.WebControls.DropDownList ddlUSMaterialType;
        protected global::System.Web.UI.WebControls.Label lblUMT;
        protected global::System.Web.UI.WebControls.DropDownList ddlTUM;
        protected global::System.Web.UI.WebControls.Label lblHTSDescription;
        protected global::System.Web.UI.WebControls.TextBox txtHTSDescription;
        protected global::System.Web.UI.WebControls.GridView grdRelatedParts;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnPermissions;
        protected global::System.Web.UI.WebControls.Button btnIdentifiers;
        protected global::DrameTec.Window.Dialog dlgUpdateMaterials;
        protected global::System.Web.UI.WebControls.Button btnCancelUpdateMaterials;
        protected global::System.Web.UI.WebControls.Button btnAcceptUpdateMaterials;
        protected global::DrameTec.Window.Dialog dlgUpdateInvoices;
        protected global::System.Web.UI.WebControls.Button btnCancelUpdateInvoices;
        protected global::System.Web.UI.WebControls.Button btnAcceptUpdateInvoices;
    }
}
