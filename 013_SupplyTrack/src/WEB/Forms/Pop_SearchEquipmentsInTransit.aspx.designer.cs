namespace SupplyTrack.WEB.Forms {
    public partial class Pop_SearchEquipmentsInTransit {
        protected global::System.Web.UI.ScriptManager scriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Button btnClose;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected global::System.Web.UI.WebControls.Literal Literal2;

        protected global::System.Web.UI.WebControls.Literal Literal3;

        protected global::System.Web.UI.WebControls.Literal Literal4;

        protected global::System.Web.UI.WebControls.Literal Literal5;

        protected global::System.Web.UI.WebControls.Literal Literal6;

        protected global::System.Web.UI.WebControls.Literal Literal7;

        protected global::System.Web.UI.WebControls.Literal Literal8;

        protected global::System.Web.UI.WebControls.Literal Literal9;

        protected global::System.Web.UI.UpdatePanel udpGrdPaymentTerms;

        protected global::Obout.Grid.Grid grdEquipmentsInTransit;

        protected global::Obout.Grid.GridTemplate tmpTransportType;

        protected global::Obout.Grid.GridTemplate tmpTransportSupplier;

        protected global::Obout.Grid.GridTemplate tmpTrackingNumber;

        protected global::Obout.Grid.GridTemplate tmpEquipmentNumber;

        protected global::Obout.Grid.GridTemplate tmpBLMasterNumber;

        protected global::Obout.Grid.GridTemplate tmpEquipmentType;

        protected global::Obout.Grid.GridTemplate tmpDate;

        protected global::Obout.Grid.GridTemplate tmpReceived;

        protected global::Obout.Grid.GridTemplate tmpReceiveHeader;

        protected global::Obout.Grid.GridTemplate tmpCiudadEstadoPaisOrigen;

        protected global::System.Web.UI.WebControls.HiddenField hdnSelectedEquipments;

        protected global::System.Web.UI.WebControls.Button btnAdd;

        protected global::System.Web.UI.WebControls.Button btnAddAndClose;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
