namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailStorage
    {
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.UpdatePanel udpStorageLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slStorageLocation;
        protected global::System.Web.UI.UpdatePanel udpWMSReception;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchWMSReception swrReception;
        protected global::System.Web.UI.UpdatePanel udpInvoice;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchInvoice siInvoice;
        protected global::System.Web.UI.WebControls.CheckBox ckbMerchandiseInStockOnly;
        protected global::Obout.Grid.Grid grdReceivedWithoutPackage;
        protected global::Obout.Grid.GridTemplate tplReceptionNumber;
        protected global::Obout.Grid.GridTemplate tplAddReceptionDetail;
        protected global::Obout.Grid.GridTemplate tplStockText;
        protected global::Obout.Grid.GridTemplate tplQuantityToRelate;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsReceivedWithoutPackage;
        protected global::Obout.Grid.Grid grdReceivedPackages;
        protected global::Obout.Grid.GridTemplate tplPackageReceptionNumber;
        protected global::Obout.Grid.GridTemplate tplAddPackage;
        protected global::Obout.Grid.GridTemplate tplPackageContentHeader;
        protected global::Obout.Grid.GridTemplate tplPackageContent;
        protected global::Obout.Grid.GridTemplate tplPackagesToRelate;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsReceivedPackages;
        protected global::System.Web.UI.UpdatePanel udpAdd;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
        protected global::System.Web.UI.WebControls.HiddenField hdnWP;
        protected global::System.Web.UI.WebControls.HiddenField hdnP;
        protected global::System.Web.UI.WebControls.HiddenField hdnCWP;
        protected global::System.Web.UI.WebControls.HiddenField hdnCP;
        protected global::System.Web.UI.WebControls.HiddenField hdnInitialNationality;
    }
}
