namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TargetInventory
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Label lblPartNumber;
        protected global::System.Web.UI.WebControls.TextBox txtPartNumber;
        protected global::System.Web.UI.WebControls.HiddenField HdnPertNumber;
        protected global::System.Web.UI.WebControls.Label lblPartDescription;
        protected global::System.Web.UI.WebControls.TextBox txtPartDescription;
        protected global::System.Web.UI.WebControls.HiddenField hdnPartDescription;
        protected global::System.Web.UI.WebControls.Button btnFilter;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Label lblRecordsFound;
        protected global::System.Web.UI.WebControls.GridView grdTargetQuantities;
        protected global::System.Web.UI.WebControls.Button btnUploadExcel;
    }
}
