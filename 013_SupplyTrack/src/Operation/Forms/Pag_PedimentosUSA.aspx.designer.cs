namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PedimentosUSA
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.WebControls.Label lblOperationTypeUSA;
        protected global::System.Web.UI.WebControls.DropDownList ddlOperationTypeUSA;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvddl;
        protected global::System.Web.UI.WebControls.Label lblValue;
        protected global::System.Web.UI.WebControls.TextBox txtValue;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOperationType;
        protected global::System.Web.UI.WebControls.CustomValidator cusError;
        protected global::System.Web.UI.WebControls.Label lblMjeError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.GridView grdPedimentosUSA;
    }
}
