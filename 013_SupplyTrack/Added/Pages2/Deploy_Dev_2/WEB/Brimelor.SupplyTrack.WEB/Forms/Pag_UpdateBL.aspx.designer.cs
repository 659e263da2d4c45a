// Written for the build: the control declarations of Pag_UpdateBL (src/Deploy_Dev_2/WEB/Brimelor.SupplyTrack.WEB/Forms/Pag_UpdateBL.aspx.cs), which no designer file holds;
// the types are the ones the code-behind uses (and that other pages' designer files give the same control names).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UpdateBL
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlTransportType;
        protected global::System.Web.UI.WebControls.GridView grdBLMaster;
        protected global::System.Web.UI.WebControls.GridView grdEquipments;
        protected global::System.Web.UI.WebControls.GridView grdSurcharges;
        protected global::System.Web.UI.WebControls.GridView grdTransportDocuments;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdBLCurrency;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLogisticRoute;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdTransportDocument;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.Label lblWindowMessages;
        protected global::System.Web.UI.WebControls.RadioButtonList rblDocumentSearchType;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seNewTransportSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seTransportSupplier;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblResultGrids;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.UpdatePanel udpResults;
        protected global::System.Web.UI.UpdatePanel udpSurcharges;
    }
}
