namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_BLHouseMenu
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Title;
        protected global::System.Web.UI.WebControls.Button ButtonNuevo;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpSearchControls;
        protected global::System.Web.UI.UpdatePanel udpDocumentSearchType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblDocumentSearchType;
        protected global::System.Web.UI.UpdatePanel udpNumberText;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.UpdatePanel udpTransportSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seTransportSupplier;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransportType;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.UpdatePanel udpResults;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblResultGrids;
        protected global::System.Web.UI.WebControls.GridView grdTransportDocuments;
        protected global::System.Web.UI.WebControls.GridView grdBLMaster;
        protected global::DrameTec.Window.Window wdwUpdateBL;
        protected global::System.Web.UI.UpdatePanel udpTransportDocumentData;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seNewTransportSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLogisticRoute;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdTransportDocument;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdBLCurrency;
        protected global::System.Web.UI.WebControls.CompareValidator cmvTransportSupplier;
        protected global::System.Web.UI.UpdatePanel udpWindowMessages;
        protected global::System.Web.UI.WebControls.Label lblWindowMessages;
        protected global::System.Web.UI.UpdatePanel udpEquipments;
        protected global::System.Web.UI.WebControls.GridView grdEquipments;
        protected global::System.Web.UI.UpdatePanel udpSurcharges;
        protected global::System.Web.UI.WebControls.GridView grdSurcharges;
        protected global::System.Web.UI.UpdatePanel udpApply;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCancel;
        protected global::DrameTec.Flyout2.Flyout Flyout;
        protected global::System.Web.UI.WebControls.Panel Temp;
    }
}
