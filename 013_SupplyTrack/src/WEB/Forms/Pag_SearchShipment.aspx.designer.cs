namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchShipment
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpGeneral;
        protected global::System.Web.UI.WebControls.Label lblShipmentNumber;
        protected global::System.Web.UI.WebControls.TextBox txtShipmentNumber;
        protected global::System.Web.UI.WebControls.Label lblEntryNumber_ITN;
        protected global::System.Web.UI.WebControls.TextBox txtEntryNumber_ITN;
        protected global::System.Web.UI.WebControls.Label lblShipmentsStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlShipmentsStatus;
        protected global::System.Web.UI.WebControls.Label lblInvoiceNumber;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected global::System.Web.UI.WebControls.Label lblPartIINumber;
        protected global::System.Web.UI.WebControls.TextBox txtPartIINumber;
        protected global::System.Web.UI.WebControls.Label lblVehicleInfo;
        protected global::System.Web.UI.WebControls.Label lblPlateNumber;
        protected global::System.Web.UI.WebControls.TextBox txtPlateNumber;
        protected global::System.Web.UI.WebControls.Label lblModel;
        protected global::System.Web.UI.WebControls.TextBox txtModel;
        protected global::System.Web.UI.WebControls.Label lblSerialNumber;
        protected global::System.Web.UI.WebControls.TextBox txtSerialNumber;
        protected global::System.Web.UI.WebControls.Label lblEquipmentType;
        protected global::System.Web.UI.WebControls.DropDownList ddlEquipmentType;
        protected global::System.Web.UI.WebControls.Label lblContainerNumber;
        protected global::System.Web.UI.WebControls.TextBox txtContainerNumber;
        protected global::System.Web.UI.WebControls.Label lblCarrier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCarrier;
        protected global::System.Web.UI.WebControls.Label lblTransportIdentifier;
        protected global::System.Web.UI.WebControls.TextBox txtTransportIdentifier;
        protected global::System.Web.UI.WebControls.Label lblCountryOrigin;
        protected global::System.Web.UI.WebControls.DropDownList ddlCountryOrigin;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtBoxComentarios;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdPartialShipment;
        protected global::Obout.Grid.GridTemplate IdPartialShipment;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
