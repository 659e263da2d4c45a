// Written for the build: the control declarations of Pop_ServiceDetailPedimento (src/WS_SupplyTrack_10_6/SupplyTrack/SupplyTrack/WEB/Forms/TPS/Pop_ServiceDetailPedimento.aspx.cs), which no designer file holds;
// the types are the ones the code-behind uses (and that other pages' designer files give the same control names).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailPedimento
    {
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.WebControls.CompareValidator cvPedimento;
        protected global::System.Web.UI.WebControls.DropDownList ddlContribuciones;
        protected global::Obout.Grid.Grid grdPedimentosToRelate;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPedimento;
        protected global::System.Web.UI.WebControls.HiddenField hdnPedimentosToRelate;
        protected global::System.Web.UI.WebControls.Image imgDocumentRelatedToAnotherInvoice;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.RadioButtonList rblContribuciones;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPedimento ssPedimento;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchQuotation ssQuotation;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblPedimentosToRelate;
        protected global::System.Web.UI.UpdatePanel udpApply;
    }
}
