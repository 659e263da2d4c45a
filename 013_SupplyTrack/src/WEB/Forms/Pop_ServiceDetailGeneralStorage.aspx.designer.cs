namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailGeneralStorage
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel udpMessage;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;

        protected global::System.Web.UI.UpdatePanel udpStorageLocation;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slStorageLocation;

        protected global::System.Web.UI.UpdatePanel udpWMSReception;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchWMSReception swrReception;

        protected global::System.Web.UI.UpdatePanel udpReceptions;

        protected global::Obout.Grid.Grid grdWHRToRelate;

        protected global::Obout.Grid.GridTemplate tplReceptionNumber;

        protected global::Obout.Grid.GridTemplate tmpDeleteInvoiceDetail;

        protected global::System.Web.UI.WebControls.HiddenField hdnReceptions;

        protected global::System.Web.UI.WebControls.HiddenField hdnReceptionsCount;

        protected global::System.Web.UI.WebControls.TextBox txtReceptionsCount;

        protected global::System.Web.UI.WebControls.CustomValidator cusReceptionsCount;

        protected global::System.Web.UI.UpdatePanel udpApply;

        protected global::System.Web.UI.WebControls.Button btnAddAndClose;

        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
    }
}
