<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Out_AddPurchaseInvoiceServiceDetails" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <dramwind:Window ID="wdwAddInvoiceItem" runat="server" />
    <asp:UpdatePanel ID="udpService" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblWdwAddInvoiceItem" runat="server"></div>
    <asp:Label ID="lblErrorService" runat="server" />
    <asp:Label ID="lblErrorContract" runat="server" />
    <asp:TextBox ID="txtAddItem" runat="server" />
    <ajax:MaskedEditExtender ID="mskAddItem" runat="server" TargetControlID="txtAddItem" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtAddServiceNumber" runat="server" />
    <asp:Button ID="btnValidateServiceClient" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateService %>" runat="server" OnClick="btnValidateServiceClient_Click" />
    <asp:Button ID="btnValidateServiceServer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateService %>" runat="server" OnClick="btnValidateServiceServer_Click" />
    <asp:HiddenField ID="hdnIdAddService" runat="server" />
    <asp:Label ID="lblInfoAnnexName" runat="server" />
    <input type="hidden" id="hdnIdAnnex" runat="server" />
    <input type="radio" id="rdbNational" runat="server" name="Origin" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, National %>" />
    <input type="radio" id="rdbInternational" runat="server" name="Origin" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, International %>" />
    <input type="hidden" id="hdnON" runat="server" />
    <input type="hidden" id="hdnOI" runat="server" />
    <input type="hidden" id="hdnTN" runat="server" />
    <input type="hidden" id="hdnTI" runat="server" />
    <input type="hidden" id="hdnONDescription" runat="server" />
    <input type="hidden" id="hdnOIDescription" runat="server" />
    <input type="hidden" id="hdnTNDescription" runat="server" />
    <input type="hidden" id="hdnTIDescription" runat="server" />
    <input type="hidden" id="hdnIdON" runat="server" />
    <input type="hidden" id="hdnIdOI" runat="server" />
    <input type="hidden" id="hdnIdTN" runat="server" />
    <input type="hidden" id="hdnIdTI" runat="server" />
    <input type="radio" id="rdbOwn" runat="server" name="Owner" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Own %>" />
    <input type="radio" id="rdbThird" runat="server" name="Owner" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Third %>" />
    <asp:Label ID="lblInfoAnnexDescription" runat="server" />
    <asp:Label ID="lblInfoServiceDescripcion" runat="server" />
    <asp:TextBox ID="txtAddContract" runat="server" />
    <asp:Button ID="btnValidateContractClient" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateContract %>" runat="server" OnClick="btnValidateContractClient_Click" />
    <asp:Button ID="btnValidateContractServer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateContract %>" runat="server" OnClick="btnValidateContractServer_Click" />
    <asp:HiddenField ID="hdnAddIdContract" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <webc:DropDownListEx ID="ddlTransportType" runat="server" />
    <obougrid:Grid ID="grdBL" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdBL_update" ClientSideEvents-OnClientSelect="grdBL_OnClientSelect">
      <Columns>
        <obougrid:Column DataField="IdDocumentoTransporte" Visible="false" />
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, BLNumber %>" />
        <obougrid:Column DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" DataFormatString="{0:d}" />
      </Columns>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnIdDocumentoTransporte" runat="server" Value="-1" />
<script type="text/javascript">
// the transport type picked lists the BLs available of that type (grdBL_update); the BL clicked is the one the line bills
document.getElementById('<%= ddlTransportType.ClientID %>').onchange = function () {
    document.getElementById('<%= hdnIdDocumentoTransporte.ClientID %>').value = '-1';
    __theFormPostData = ''; __theFormPostCollection = []; WebForm_InitCallback();
    obGridCall('<%= grdBL.ClientID %>', '<%= grdBL.UniqueID %>', 'update|IdTransportType=' + encodeURIComponent(this.value));
};
function grdBL_OnClientSelect(records) {
    document.getElementById('<%= hdnIdDocumentoTransporte.ClientID %>').value = records[0].IdDocumentoTransporte;
    document.querySelectorAll('#<%= grdBL.ClientID %> tr').forEach(function (r) { r.style.fontWeight = ''; });
    event.currentTarget.style.fontWeight = 'bold';
}
</script>
    <asp:HiddenField ID="hdnIdSurcharge" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtAddQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revAddQuantity" runat="server" ControlToValidate="txtAddQuantity" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtAddUnitPrice" runat="server" />
    <asp:RegularExpressionValidator ID="revAddUnitPrice" runat="server" ControlToValidate="txtAddUnitPrice" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <obougrid:Grid ID="grdSupplierTaxes" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdTax"><TemplateSettings TemplateId="SelectTax" /></obougrid:Column>
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>"><TemplateSettings TemplateId="NameNormalView" /></obougrid:Column>
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>"><TemplateSettings TemplateId="RateNormalView" /></obougrid:Column>
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>"><TemplateSettings TemplateId="TaxOverTaxNormalView" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, InitialEffectiveDate %>" DataField="InitialEffectiveDate" DataFormatString="{0:d}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="SelectTax" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NameNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="RateNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <dramwind:Window ID="wdwEditInvoiceItem" runat="server" />
    <asp:UpdatePanel ID="udpEditItem" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblwdwEditInvoiceItem" runat="server"></div>
    <input type="button" id="btnCloseAddTaxes" value="<%$ Resources:SupplyTrack, CloseAddTaxes %>" runat="server" />
    <asp:Label ID="lblServiceNumber" runat="server" />
    <asp:Label ID="lblEditServiceNumber" runat="server" />
    <asp:Label ID="lblEditDescription" runat="server" />
    <asp:Label ID="lblEditAnnexName" runat="server" />
    <asp:Label ID="lblEditContract" runat="server" />
    <asp:Label ID="lblEditPurchaser" runat="server" />
    <asp:Label ID="lblEditQuantity" runat="server" />
    <asp:Label ID="lblEditUnitPrice" runat="server" />
    <asp:Label ID="lblEditSum" runat="server" />
    <obougrid:Grid ID="grdEditTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdEditTaxes_update" OnDeleteCommand="grdEditTaxes_delete">
      <Columns>
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="EditTaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditTaxOverTaxEditView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnIdInvoiceDetail" runat="server" />
    <asp:Button ID="btnLoadItemForEdit" Text="<%$ Resources:SupplyTrack, LoadItemForEdit %>" runat="server" OnClick="btnLoadItemForEdit_Click" />
    <dramwind:Window ID="wdwEditImpoDoc" runat="server" />
    <asp:UpdatePanel ID="udpImpoDoc" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblwdwEditImpoDoc" runat="server"></div>
    <input type="button" id="btnCloseEditImpoDoc" value="<%$ Resources:SupplyTrack, CloseEditImpoDoc %>" runat="server" />
    <asp:Label ID="lblLabelAddImpoServiceNumber" runat="server" />
    <asp:Label ID="lblAddImpoServiceNumber" runat="server" />
    <asp:Label ID="lblAddImpoDescription" runat="server" />
    <asp:Label ID="lblAddImpoAnnex" runat="server" />
    <asp:Label ID="lblAddImpoContract" runat="server" />
    <asp:Label ID="lblAddImpoPurchaser" runat="server" />
    <asp:Label ID="lblAddImpoQuantity" runat="server" />
    <asp:Label ID="lblAddImpoUnitPrice" runat="server" />
    <asp:Label ID="lblAddImpoTotal" runat="server" />
    <obougrid:Grid ID="grdEditImpoDoc" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdEditImpoDoc_update" OnDeleteCommand="grdEditImpoDoc_delete">
      <Columns>
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
        <obougrid:Column DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, EntidadDespacho %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" />
        <obougrid:Column DataField="FechaPresentacion" HeaderText="<%$ Resources:SupplyTrack, FechaPresentacion %>" />
        <obougrid:Column DataField="AduanaDespacho" HeaderText="<%$ Resources:SupplyTrack, AduanaDespacho %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="PedimentNumberNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReferenceNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ImpoDateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnLoadImpoDoc" Text="<%$ Resources:SupplyTrack, LoadImpoDoc %>" runat="server" OnClick="btnLoadImpoDoc_Click" />
    <dramwind:Window ID="wdwEditExpoDoc" runat="server" />
    <asp:UpdatePanel ID="udpExpoDoc" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblwdwEditExpoDoc" runat="server"></div>
    <input type="button" id="BtnCloseEditExpoDoc" value="Close edit expo doc" runat="server" />
    <asp:Label ID="lblLabelAddExpoServiceNumber" runat="server" />
    <asp:Label ID="lblAddExpoServiceNumber" runat="server" />
    <asp:Label ID="lblAddExpoDescription" runat="server" />
    <asp:Label ID="lblLabelAddExpoAnnex" runat="server" />
    <asp:Label ID="lblAddExpoAnnex" runat="server" />
    <asp:Label ID="lblAddExpoContract" runat="server" />
    <asp:Label ID="lblAddExpoPurchaser" runat="server" />
    <asp:Label ID="lblAddExpoQuantity" runat="server" />
    <asp:Label ID="lblAddExpoUnitPrice" runat="server" />
    <asp:Label ID="lblAddExpoTotal" runat="server" />
    <obougrid:Grid ID="grdEditExpoDoc" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdEditExpoDoc_update" OnDeleteCommand="grdEditExpoDoc_delete">
      <Columns>
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
        <obougrid:Column DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, EntidadDespacho %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" />
        <obougrid:Column DataField="FechaPresentacion" HeaderText="<%$ Resources:SupplyTrack, FechaPresentacion %>" />
        <obougrid:Column DataField="AduanaDespacho" HeaderText="<%$ Resources:SupplyTrack, AduanaDespacho %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="PedimentExpoNumberNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReferenceExpoNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ExpoDateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnLoadExpoDoc" Text="<%$ Resources:SupplyTrack, LoadExpoDoc %>" runat="server" OnClick="btnLoadExpoDoc_Click" />
    <dramwind:Window ID="wdwEditInvoiceDoc" runat="server" />
    <asp:UpdatePanel ID="udpInvoiceDoc" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblwdwEditInvoiceDoc" runat="server"></div>
    <input type="button" id="btnCloseInvoiceDoc" value="<%$ Resources:SupplyTrack, CloseInvoiceDoc %>" runat="server" />
    <asp:Label ID="lblLabelAddInvoiceServiceNumber" runat="server" />
    <asp:Label ID="lblAddInvoiceServiceNumber" runat="server" />
    <asp:Label ID="lblAddInvoiceDescription" runat="server" />
    <asp:Label ID="lblAddInvoiceAnnex" runat="server" />
    <asp:Label ID="lblAddInvoiceContract" runat="server" />
    <asp:Label ID="lblAddInvoicePurchaser" runat="server" />
    <asp:Label ID="lblAddInvoiceQuantity" runat="server" />
    <asp:Label ID="lblAddInvoiceUnitPrice" runat="server" />
    <asp:Label ID="lblAddInvoiceTotal" runat="server" />
    <obougrid:Grid ID="grdEditInvoiceDoc" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdEditInvoiceDoc_update" OnDeleteCommand="grdEditInvoiceDoc_delete">
      <Columns>
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
        <obougrid:Column DataField="DUbicacionProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierLocation %>" />
        <obougrid:Column DataField="DUbicacionCliente" HeaderText="<%$ Resources:SupplyTrack, CustomerLocation %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="ReferenceInvoiceNumberNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReferenceInvoiceNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="InvoiceDateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnLoadInvoiceDoc" Text="<%$ Resources:SupplyTrack, LoadInvoiceDoc %>" runat="server" OnClick="btnLoadInvoiceDoc_Click" />
    <dramwind:Window ID="wdwEditCarrierDoc" runat="server" />
    <asp:UpdatePanel ID="udpCarrierDoc" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblwdwEditCarrierDoc" runat="server"></div>
    <asp:Label ID="lblEditCarrierDoc" runat="server" />
    <asp:Label ID="lblLabelAddCarrierServiceNumber" runat="server" />
    <asp:Label ID="lblAddCarrierServiceNumber" runat="server" />
    <asp:Label ID="lblAddCarrierDescription" runat="server" />
    <asp:Label ID="lblAddCarrierAnnex" runat="server" />
    <asp:Label ID="lblAddCarrierContract" runat="server" />
    <asp:Label ID="lblAddCarrierPurchaser" runat="server" />
    <asp:Label ID="lblAddCarrierQuantity" runat="server" />
    <asp:Label ID="lblAddCarrierUnitPrice" runat="server" />
    <asp:Label ID="lblAddCarrierTotal" runat="server" />
    <obougrid:Grid ID="grdEditCarrierDoc" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdEditCarrierDoc_update" OnDeleteCommand="grdEditCarrierDoc_delete">
      <Columns>
        <obougrid:Column DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" />
        <obougrid:Column DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
        <obougrid:Column DataField="TotalCollect" HeaderText="<%$ Resources:SupplyTrack, TotalCollect %>" />
        <obougrid:Column DataField="TotalPrepaid" HeaderText="<%$ Resources:SupplyTrack, TotalPrepaid %>" />
        <obougrid:Column DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="ReferenceCarrierNumberNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReferenceCarrierNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="BLDateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnLoadCarrierDoc" Text="<%$ Resources:SupplyTrack, LoadCarrierDoc %>" runat="server" OnClick="btnLoadCarrierDoc_Click" />
    <input type="button" id="btnCloseLoadCarrier" value="<%$ Resources:SupplyTrack, CloseLoadCarrier %>" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblGralMessage" runat="server" />
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPurchaseInvoiceItems_update" OnDeleteCommand="grdPurchaseInvoiceItems_delete" OnRowDataBound="grdPurchaseInvoiceItems_RowDataBound">
      <Columns>
        <obougrid:Column DataField="IdDetalleFacturaServicio" HeaderText="<%$ Resources:SupplyTrack, Edit %>"><TemplateSettings TemplateId="EditMode" /></obougrid:Column>
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="Anexo" HeaderText="<%$ Resources:SupplyTrack, Annex %>" />
        <obougrid:Column DataField="NumeroServicio" HeaderText="<%$ Resources:SupplyTrack, ServiceNumber %>" />
        <obougrid:Column DataField="Contrato" HeaderText="<%$ Resources:SupplyTrack, Contract %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <obougrid:Column DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
        <obougrid:Column DataField="Observaciones" HeaderText="<%$ Resources:SupplyTrack, Observations %>" />
        <obougrid:Column DataField="IdServicio" Visible="false" />
        <obougrid:Column DataField="IdAnexo" Visible="false" />
        <obougrid:Column DataField="IdContrato" Visible="false" />
        <obougrid:Column DataField="Comprador" Visible="false" />
        <obougrid:Column DataField="Impuesto" Visible="false" />
        <obougrid:Column DataField="ImportDocumentsEnabled" Visible="false" />
        <obougrid:Column DataField="ExportDocumentsEnabled" Visible="false" />
        <obougrid:Column DataField="PurchaseInvoiceEnabled" Visible="false" />
        <obougrid:Column DataField="TransportDocumentsEnabled" Visible="false" />
        <obougrid:Column DataField="TaxesEnabled" Visible="false" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="newRecord" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditMode" runat="server"><Template><span runat="server"><span runat="server"><span runat="server"><input type="button" id="btnEditInvoiceItem" value="<%$ Resources:SupplyTrack, EditInvoiceItem %>" runat="server" /><input type="button" id="btnEditImpoDoc" value="<%$ Resources:SupplyTrack, EditImpoDoc %>" runat="server" /><input type="button" id="btnEditExpoDoc" value="<%$ Resources:SupplyTrack, EditExpoDoc %>" runat="server" /><input type="button" id="btnEditInvoiceDoc" value="<%$ Resources:SupplyTrack, EditInvoiceDoc %>" runat="server" /></span></span></span></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
