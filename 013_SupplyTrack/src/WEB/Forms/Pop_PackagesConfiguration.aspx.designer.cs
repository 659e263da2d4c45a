namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PackagesConfiguration
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPrePackingList;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPrePackingOptions;
        protected global::System.Web.UI.WebControls.RadioButtonList rblPackageSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPrePackingSearch;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPrePackingList stsPrePackingList;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPrePackingNumber;
        protected global::System.Web.UI.WebControls.Label lblPrePackingList;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Label lblPrePackingListNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStatus;
        protected global::System.Web.UI.WebControls.Label lblStatusTitle;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Label lblMerchandise;
        protected global::System.Web.UI.HtmlControls.HtmlTable MerchandiseTable;
        protected global::System.Web.UI.WebControls.GridView grdMerchandise;
        protected global::System.Web.UI.WebControls.Button btnGeneratePackages;
        protected global::System.Web.UI.WebControls.Button btnAddSelectPackage;
        protected global::System.Web.UI.WebControls.Button btnNewPackage;
        protected global::System.Web.UI.WebControls.Label lblPackages;
        protected global::System.Web.UI.WebControls.Label LabelQuantity;
        protected global::System.Web.UI.HtmlControls.HtmlTable PackagesTable;
        protected global::System.Web.UI.WebControls.GridView grdPackages;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.WebControls.Button btnReload;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
