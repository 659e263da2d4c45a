namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_WWithdrawalDetails
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected global::System.Web.UI.WebControls.HiddenField IdWWithdrawalDetail;
        protected global::System.Web.UI.WebControls.HiddenField IdLocation;
        protected global::System.Web.UI.UpdatePanel udpDetail;
        protected global::System.Web.UI.WebControls.Label lblItem;
        protected global::System.Web.UI.WebControls.Label lblItemData;
        protected global::System.Web.UI.WebControls.Label lblRequiredQuantity;
        protected global::System.Web.UI.WebControls.Label lblRequiredQuantityData;
        protected global::System.Web.UI.WebControls.Label lblPartModel;
        protected global::System.Web.UI.WebControls.Label lblPartModelData;
        protected global::System.Web.UI.WebControls.Label lblShippedQuantity;
        protected global::System.Web.UI.WebControls.Label lblShippedQuantityData;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.Label lblDescriptionData;
        protected global::System.Web.UI.WebControls.Label lblMissingQuantity;
        protected global::System.Web.UI.WebControls.Label lblMissingQuantityData;
        protected global::System.Web.UI.WebControls.Label lblUMC;
        protected global::System.Web.UI.WebControls.Label lblUMCData;
        protected global::System.Web.UI.WebControls.Label lblPendingQuantity;
        protected global::System.Web.UI.WebControls.Label lblPendingQuantityData;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddWarehouse;
        protected global::System.Web.UI.UpdatePanel udpGrids;
        protected global::System.Web.UI.WebControls.Label lblWithoutPackageTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable WithoutPackageTable;
        protected global::System.Web.UI.WebControls.GridView grdWithoutMerchandize;
        protected global::System.Web.UI.WebControls.Label lblPackagesTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable PackagesTable;
        protected global::System.Web.UI.WebControls.GridView grdPackagesFC;
        protected global::System.Web.UI.WebControls.GridView grdPackages;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
        protected global::System.Web.UI.WebControls.Label lblRefresh;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
