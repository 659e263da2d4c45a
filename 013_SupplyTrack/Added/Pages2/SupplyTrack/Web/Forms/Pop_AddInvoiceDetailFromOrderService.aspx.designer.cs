// Written for the build: the control declarations of Pop_AddInvoiceDetailFromOrderService (src/SupplyTrack/Web/Forms/Pop_AddInvoiceDetailFromOrderService.aspx.cs), which no designer file holds;
// the types are the ones the code-behind uses (and that other pages' designer files give the same control names).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddInvoiceDetailFromOrderService
    {
        protected global::System.Web.UI.WebControls.GridView grdPurchaseOrderDetails;
        protected global::System.Web.UI.WebControls.GridView grdPurchaseOrderDetailsSelected;
        protected global::Obout.Grid.Grid grdPurchaseOrders;
        protected global::System.Web.UI.WebControls.HiddenField hdnOptOrderService;
        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
        protected global::DrameTec.Splitter2.HorizontalSplitter splFindPart;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSearchOrder;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSearchService;
        protected global::System.Web.UI.WebControls.TextBox txtSearchOrder;
        protected global::System.Web.UI.WebControls.TextBox txtSearchService;
    }
}
