namespace SupplyTrack.WEB.Forms
{
	public partial class Pag_InventoryDashboard
	{
		protected global::System.Web.UI.ScriptManager scriptManager;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1;
		protected global::System.Web.UI.WebControls.Button btnClearFields;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton btnFullScreen;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton btnExitFullScreen;
		protected global::System.Web.UI.UpdatePanel udpPartSupplierModelCustomer;
		protected global::System.Web.UI.WebControls.RadioButtonList rblPartSupplierModelCustomer;
		protected global::System.Web.UI.UpdatePanel udpSupplierCustomer;
		protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seSupplierCustomer;
		protected global::System.Web.UI.WebControls.CompareValidator cmvSupplierCustomer;
		protected global::System.Web.UI.UpdatePanel udpPartModel;
		protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel spmPartModel;
		protected global::System.Web.UI.WebControls.CompareValidator cmvPartModel;
		protected global::System.Web.UI.UpdatePanel udpEntity;
		protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seEntity;
		protected global::System.Web.UI.WebControls.CompareValidator cmvEntity;
		protected global::System.Web.UI.WebControls.Button btnUpdate;
		protected global::System.Web.UI.UpdatePanel udpMessages;
		protected global::System.Web.UI.WebControls.Label lblMessages;
		protected global::System.Web.UI.UpdatePanel udpDashboard;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDashboard;
		protected global::AjaxControlToolkit.DropShadowExtender dseMainDashboard;
		protected global::System.Web.UI.WebControls.Panel pnlMainDashboard;
		protected global::System.Web.UI.UpdatePanel udpMainDashboard;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMainDashboardTitle;
		protected global::Dundas.Charting.WebControl.Chart crtMainDashboard;
		protected global::System.Web.UI.WebControls.HiddenField hdnPreviousExplodedIndex;
		protected global::System.Web.UI.UpdatePanel udpDashboardGeneralGrid;
		protected global::System.Web.UI.WebControls.GridView grdDashboardGeneral;
		protected global::AjaxControlToolkit.DropShadowExtender dseDashboardLocation;
		protected global::System.Web.UI.WebControls.Panel pnlDashboardLocation;
		protected global::System.Web.UI.UpdatePanel udpDashboardLocation;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDashboardLocationTitle;
		protected global::Dundas.Charting.WebControl.Chart crtDashboardLocation;
		protected global::System.Web.UI.UpdatePanel udbDashboardLocationGrid;
		protected global::System.Web.UI.WebControls.GridView grdDashboardLocation;
		protected global::System.Web.UI.WebControls.Button btnShowDashboardLocation;
		protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
		protected global::System.Web.UI.WebControls.Panel pnlPopup;
	}
}
