namespace SupplyTrack.WEB.Forms
{
    public partial class MaterialGroups
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpResults;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqTxtName;
        protected global::System.Web.UI.WebControls.Label lblDescriptionES;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionES;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqTxtDescriptionES;
        protected global::System.Web.UI.WebControls.Label lblDescriptionEN;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionEN;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqTxtDescriptionEN;
        protected global::System.Web.UI.WebControls.CheckBox chkSameAsEnglish;
        protected global::System.Web.UI.WebControls.CheckBox chkSameAsSpanish;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbMaterialType;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdMaterial;
        protected global::System.Web.UI.WebControls.HiddenField hdnName;
        protected global::System.Web.UI.WebControls.HiddenField hdnDescES;
        protected global::System.Web.UI.WebControls.HiddenField hdnDescEN;
        protected global::System.Web.UI.WebControls.HiddenField hdnActive;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.UpdatePanel udpGrid;
        protected global::System.Web.UI.WebControls.Label lblMensajes;
        protected global::System.Web.UI.WebControls.DataGrid grdResults;
    }
}
