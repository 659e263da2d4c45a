namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CostumerInventoryDetail
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel upResult1;
        protected global::System.Web.UI.WebControls.HiddenField IdCustomerInventoryDetail;
        protected global::System.Web.UI.WebControls.HiddenField IdCustomerInventory;
        protected global::System.Web.UI.WebControls.HiddenField GuidCustomer;
        protected global::System.Web.UI.WebControls.HiddenField IsClose;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button ButtonConsultar;
        protected global::System.Web.UI.WebControls.Button btnNuevo;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.LinkButton lnkNumberValue;
        protected global::System.Web.UI.WebControls.Label lblIssueDate;
        protected global::System.Web.UI.WebControls.Label lblIssueDateValue;
        protected global::System.Web.UI.WebControls.Label lblModel;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtModel;
        protected global::System.Web.UI.WebControls.Label lblModelError;
        protected global::System.Web.UI.WebControls.Label lblQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.Label lblUnitQuantity;
        protected global::System.Web.UI.WebControls.Label lblCurrentQuantity;
        protected global::System.Web.UI.WebControls.Label lblCurrentQuantityValue;
        protected global::System.Web.UI.WebControls.Label lblUnitCurrentQuantity;
        protected global::System.Web.UI.WebControls.Label lblQuantityError;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Label lblActionError;
        protected global::System.Web.UI.WebControls.Panel pnlDetails;
        protected global::System.Web.UI.WebControls.GridView tblItems;
        protected global::System.Web.UI.WebControls.Label lblTableDetailsError;
        protected global::System.Web.UI.WebControls.Button btnSettleDetails;
        protected global::System.Web.UI.WebControls.Label lblActionDetailsError;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
