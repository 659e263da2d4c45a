namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailBL
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.UpdatePanel udpService;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.UpdatePanel udpBL;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdDocumentoTransporte;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchBL ssBL;
        protected global::System.Web.UI.WebControls.Image imgDocumentRelatedToAnotherInvoice;
        protected global::System.Web.UI.WebControls.CompareValidator cvBL;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblBLsToRelate;
        protected global::Obout.Grid.Grid grdBLsToRelate;
        protected global::Obout.Grid.GridTemplate tplBLNumber;
        protected global::Obout.Grid.GridTemplate tmpDeleteBL;
        protected global::System.Web.UI.WebControls.HiddenField hdnBLsToRelate;
        protected global::System.Web.UI.UpdatePanel udpApply;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
    }
}
