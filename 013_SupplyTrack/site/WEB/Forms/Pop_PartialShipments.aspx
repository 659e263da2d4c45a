<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PartialShipments" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="chkHeader" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClientClick="printParteII(); return false;" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="upCreatedBy" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="trCreatedBy" runat="server"><td></td></tr></table>
    <asp:Label ID="lblCreatedBy" runat="server" />
    <asp:RadioButtonList ID="rblCreatedBy" runat="server"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, PedimentNumber %>" /><asp:ListItem Value="F" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="hdnSelectedRB" runat="server" Value="N" />
    <asp:Button ID="btnContinueCB" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueCB_Click" />
    <asp:UpdatePanel ID="udpForm" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPartIINumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartIINumber %>" /> <asp:TextBox ID="txtPartIINumber" runat="server" />
    <asp:Label ID="lblShipmentNumber" runat="server" />
    <asp:Label ID="lblIdShipmentNumber" runat="server" />
    <asp:Label ID="lblEntryNumber" runat="server" />
    <asp:Label ID="lblITN" runat="server" />
    <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ITNValue %>" /> <asp:TextBox ID="txtITNValue" runat="server" />
    <asp:Button ID="btnSearchEntryNumber" Text="<%$ Resources:SupplyTrack, SearchEntryNumber %>" runat="server" OnClientClick="searchEntryNumber(); return false;" />
    <asp:LinkButton ID="lnkEditEntryNumber" Text="<%$ Resources:SupplyTrack, EditEntryNumber %>" runat="server" OnClick="lnkEditEntryNumber_OnClick" />
    <asp:Label ID="lblITNStatus" runat="server" />
    <asp:Label ID="lblITNStatusValue" runat="server" />
    <asp:Label ID="lblTransportInformation" runat="server" />
    <asp:Label ID="lblPlateNumber" runat="server" />
    <asp:TextBox ID="txtPlateNumber" runat="server" />
    <asp:Label ID="lblVehicleModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VehicleModel %>" /> <asp:TextBox ID="txtVehicleModel" runat="server" />
    <asp:RequiredFieldValidator ID="reqtxtVehicleModel" runat="server" ValidationGroup="Shipment" ControlToValidate="txtVehicleModel" Text="*" />
    <asp:Label ID="lblSerieNo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerieNo" runat="server" />
    <asp:RequiredFieldValidator ID="reqtxtSerieNo" runat="server" ValidationGroup="Shipment" ControlToValidate="txtSerieNo" Text="*" />
    <asp:Label ID="lblDatosVehiculo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VehicleData %>" /> <asp:TextBox ID="txtDatosVehiculo" runat="server" />
    <asp:Label ID="lblContainers" runat="server" />
    <asp:Button ID="btnContainers" Text="<%$ Resources:SupplyTrack, Containers %>" runat="server" CausesValidation="false" OnClientClick="dlgContainer.Open(); return false;" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" WebServiceType="Carrier" />
    <asp:HiddenField ID="hdfIdTransportista" runat="server" />
    <asp:HiddenField ID="hdfTransportistaRazonSocial" runat="server" />
    <asp:HiddenField ID="hdfTransportistaDireccion" runat="server" />
    <asp:HiddenField ID="hdfTransportistaRFC" runat="server" />
    <asp:HiddenField ID="hdfTransportistaCurp" runat="server" />
    <asp:HiddenField ID="hdfTransportistaIdEstado" runat="server" />
    <asp:HiddenField ID="hdfTransportistaIdCiudad" runat="server" />
    <asp:HiddenField ID="hdfTransportistaCAAT" runat="server" />
    <asp:Button ID="btnEditarUbicacionTransportista" Text="<%$ Resources:SupplyTrack, EditCarrierLocation %>" runat="server" OnClientClick="editCarrierLocation(); return false;" />
    <asp:Label ID="lblCorporateName" runat="server" />
    <asp:Label ID="lblAddressEntityCarrier" runat="server" />
    <asp:Label ID="lblTransportID" runat="server" />
    <asp:TextBox ID="txtTransportID" runat="server" />
    <asp:RegularExpressionValidator ID="revTransportID" runat="server" ValidationGroup="Shipment" ControlToValidate="txtTransportID" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblEntityCarrier" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Button ID="btnV" Text="V" runat="server" OnClientClick="searchInvoice(); return false;" />
    <asp:Button ID="btnID" Text="ID" runat="server" />
    <asp:Label ID="lblCountryOrigin" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CountryOrigin %>" /> <asp:DropDownList ID="ddlCountryOrigin" runat="server" />
    <asp:CompareValidator ID="compDdlCountryOrigin" runat="server" ValidationGroup="Shipment" ControlToValidate="ddlCountryOrigin" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtBoxComentarios" runat="server" />
    <asp:Label ID="lbltotalbulks" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalBulks %>" /> <asp:TextBox ID="Txttotalbulks" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidatorBulks" runat="server" ValidationGroup="Shipment" ControlToValidate="Txttotalbulks" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPedimentos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="acPedimento" runat="server" />
    <asp:HiddenField ID="hdfAcIdPedimento" runat="server" />
    <asp:HiddenField ID="hdIsParteII" runat="server" />
    <asp:Button ID="btnPedimento" Text="<%$ Resources:SupplyTrack, Pediment %>" runat="server" OnClick="btnPedimento_OnClick" />
    <asp:Label ID="lblRemesa" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Remittance %>" /> <asp:DropDownList ID="ddlRemesa" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRemesa_SelectedIndexChanged" />
    <asp:HiddenField ID="hdnIdRemesaSelected" runat="server" Value="-1" />
    <asp:CompareValidator ID="cvDdlRemesa" runat="server" ValidationGroup="Shipment" ControlToValidate="ddlRemesa" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:HiddenField ID="hdnIdPartialShipment" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdPrepedimento" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdEntryNumber" runat="server" Value="-1" />
    <asp:Label ID="lblError" runat="server" />
    <dramwind:Dialog ID="dlgEditarUbicacionTransportista" runat="server">
    <asp:Label ID="lblEditTransportistaRazonSocial" runat="server" />
    <asp:TextBox ID="txtEditTransportistaRazonSocial" runat="server" />
    <asp:Label ID="lblEditTransportistaDireccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtEditTransportistaDirecion" runat="server" />
    <asp:Label ID="lblEditTransportistaRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFC %>" /> <asp:TextBox ID="txtEditTransportistaRFC" runat="server" />
    <asp:Label ID="lblEditTransportistaCurp" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Curp %>" /> <asp:TextBox ID="txtEditTransportistaCurp" runat="server" />
    <asp:Label ID="lblEditTransportistaIdPais" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlEditTransportistaIdPais" runat="server" />
    <asp:CompareValidator ID="rfvCountry" runat="server" ValidationGroup="CarrierLocation" ControlToValidate="ddlCountryOrigin" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblEditTransportistaIdEstado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="ddlEditTransportistaIdEstado" runat="server" />
    <asp:Label ID="lblEditTransportistaIdCiudad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="ddlEditTransportistaIdCiudad" runat="server" />
    <asp:Label ID="lblEditTransportistaCAAT" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CAAT %>" /> <asp:TextBox ID="txtEditTransportistaCAAT" runat="server" />
    <asp:Button ID="btnAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClientClick="applyCarrierLocation(); return false;" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpMerchandises" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMerchandise" runat="server" />
    <asp:Label ID="lblNoMerchandise" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdPartialShipmentDetail,IdDetalleFactura,IdDetallePrepedimento,IdRemesaDetail" OnPageIndexChanging="grdMerchandise_PageIndexChanging" OnRowDataBound="grdMerchandise_RowDataBound">
      <Columns>
        <asp:TemplateField>
          <HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkAll_OnCheckedChanged" /></HeaderTemplate>
          <ItemTemplate><asp:CheckBox ID="grdchkActive" runat="server" Checked='<%# Eval("Active") %>' AutoPostBack="true" OnCheckedChanged="chk_OnCheckedChanged" /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
          <HeaderTemplate><asp:Label ID="grdlblInvoiceNumberHeader" runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /></HeaderTemplate>
          <ItemTemplate><asp:Label ID="grdlblNumero" runat="server" Text='<%# Eval("NumeroPedimento") ?? Eval("NumeroFactura") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><asp:Label ID="grdlblItem" runat="server" Text='<%# Eval("Item") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><asp:Label ID="grdlblDescripcion" runat="server" Text='<%# Eval("Descripcion") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>">
          <ItemTemplate><asp:Label ID="grdlblCMUQuantity" runat="server" Text='<%# Eval("CantidadUMC") %>' /><asp:TextBox ID="grdtxtCMUQuantity" runat="server" Text='<%# Eval("CantidadUMC") %>' /><asp:RegularExpressionValidator ID="ReggrdtxtCMUQuantity" runat="server" ValidationGroup="Shipment" ControlToValidate="grdtxtCMUQuantity" ValidationExpression="^\d+(\.\d+)?$" Text="*" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>">
          <ItemTemplate><asp:Label ID="grdlblTUMQuantity" runat="server" Text='<%# Eval("CantidadUMT") %>' /><asp:TextBox ID="grdtxtTUMQuantity" runat="server" Text='<%# Eval("CantidadUMT") %>' /><asp:RegularExpressionValidator ID="ReggrdtxtTUMQuantity" runat="server" ValidationGroup="Shipment" ControlToValidate="grdtxtTUMQuantity" ValidationExpression="^\d+(\.\d+)?$" Text="*" /></ItemTemplate>
        </asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate><span></span></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="UdpBtns" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="Shipment" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_OnClick" />
    <asp:Button ID="btnUSAShipment" Text="<%$ Resources:SupplyTrack, USAShipment %>" runat="server" OnClientClick="window.open('Pop_USAShipment.aspx?IdPartialShipment=' + document.getElementById('ctl00_ContentPlaceHolder1_hdnIdPartialShipment').value,'USAShipment','width=800,height=600,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Button ID="btnSendToBroker" Text="<%$ Resources:SupplyTrack, SendToCustomsBroker %>" runat="server" OnClick="btnSendToBroker_OnClick" />
    <asp:Button ID="btnRequestITN" Text="<%$ Resources:SupplyTrack, RequestITN %>" runat="server" OnClick="btnRequestITN_OnClick" />
    <asp:Button ID="btnOpenShipment" Text="<%$ Resources:SupplyTrack, OpenShipment %>" runat="server" OnClick="btnOpenShipment_Click" />
    <asp:Button ID="btnITNLog" Text="<%$ Resources:SupplyTrack, ITNLog %>" runat="server" OnClick="btnITNLog_OnClick" />
    <asp:Button ID="btnLiberacionMercancia" Text="<%$ Resources:SupplyTrack, MerchandiseRelease %>" runat="server" />
    <asp:Button ID="btnSentToOPTIMA" Text="<%$ Resources:SupplyTrack, SendToOPTIMA %>" runat="server" />
    <asp:Button ID="btnComplementShipment" Text="<%$ Resources:SupplyTrack, ComplementShipment %>" runat="server" OnClientClick="window.open('Pop_ComplementShipment.aspx?IdPartialShipment=' + document.getElementById('ctl00_ContentPlaceHolder1_hdnIdPartialShipment').value + (location.search.indexOf('Compra=1') &gt;= 0 ? '&amp;Compra=1' : ''),'ComplementShipment','width=800,height=600,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Button ID="btnDescargarXMLITN" Text="<%$ Resources:SupplyTrack, DownloadITNXML %>" runat="server" OnClick="btnDescargarXMLITN_OnClick" />
    <asp:Button ID="btnDescargarXMLRBS" Text="<%$ Resources:SupplyTrack, DownloadRBSXML %>" runat="server" OnClick="btnDescargarRBSXMLITN_OnClick" />
    <asp:Button ID="btnEnvioEmailXMLITN" Text="<%$ Resources:SupplyTrack, EmailITNXML %>" runat="server" OnClientClick="dlgEnvioEmailXMLITN.Open(); return false;" />
    <asp:UpdatePanel ID="UpdContainers" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgContainer" runat="server">
        <asp:GridView ID="grdContainers" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdContainer" OnRowCommand="grdContainers_RowCommand" OnRowEditing="grdContainers_RowEditing" OnRowCancelingEdit="grdContainers_RowCancelingEdit" OnRowUpdating="grdContainers_RowUpdating">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Name %>">
              <ItemTemplate><asp:Label ID="lblddlContainers" runat="server" Text='<%# Eval("Nombre") %>' /></ItemTemplate>
              <EditItemTemplate><asp:DropDownList ID="ddlEquipmentTypeDlgE" runat="server" /></EditItemTemplate>
              <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentTypeDlg" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>">
              <ItemTemplate><asp:Label ID="grdlblContainers" runat="server" Text='<%# Eval("container") %>' /></ItemTemplate>
              <EditItemTemplate><asp:TextBox ID="grdtxtContainersE" runat="server" /></EditItemTemplate>
              <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Containers %>" /> <asp:TextBox ID="grdtxtContainers" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnEditContainer" Text="<%$ Resources:SupplyTrack, EditContainer %>" runat="server" CausesValidation="false" CommandName="Edit" /><asp:Button ID="btnDeleteContainers" Text="<%$ Resources:SupplyTrack, DeleteContainers %>" runat="server" CausesValidation="false" CommandName="Delete" /><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnRegister" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate>
              <EditItemTemplate><asp:Button ID="btnUpdateContainer" Text="<%$ Resources:SupplyTrack, UpdateContainer %>" runat="server" CausesValidation="false" CommandName="Update" /><asp:Button ID="btnCancelContainer" Text="<%$ Resources:SupplyTrack, CancelContainer %>" runat="server" CausesValidation="false" CommandName="Cancel" /></EditItemTemplate>
              <FooterTemplate><asp:Button ID="btnAddContainers" Text="<%$ Resources:SupplyTrack, AddContainers %>" runat="server" CausesValidation="false" CommandName="AddContainer" /><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnFotter" /></FooterTemplate>
            </asp:TemplateField>
          </Columns>
        </asp:GridView>
        <span id="lblErrorTextCont"></span>
        <asp:Button ID="btnApplyContainer" Text="<%$ Resources:SupplyTrack, ApplyContainer %>" runat="server" CausesValidation="false" OnClientClick="dlgContainer.Close(); return false;" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnLstContainers" runat="server" />
    <asp:UpdatePanel ID="udpSeals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSeals" runat="server">
        <asp:GridView ID="grdSeals" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdSealXContainer" OnRowDeleting="grdSeals_RowDeleting" OnPageIndexChanging="grdSeals_PageIndexChanging">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Seal %>">
              <ItemTemplate><asp:Label ID="grdlblSeal" runat="server" Text='<%# Eval("Seal") %>' /></ItemTemplate>
              <FooterTemplate><asp:TextBox ID="grdtxtSeal" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnDeleteSeal" Text="<%$ Resources:SupplyTrack, DeleteSeal %>" runat="server" CausesValidation="false" CommandName="Delete" /></ItemTemplate>
              <FooterTemplate><asp:Button ID="btnAddSeal" Text="<%$ Resources:SupplyTrack, AddSeal %>" runat="server" CausesValidation="false" OnClick="btnAddSeal_Click" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>"><ItemTemplate><asp:Label ID="grdSealLabelContainer" runat="server" Text='<%# Eval("RegisterContainer") %>' /></ItemTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        <span id="lblErrorText"></span>
        <asp:Button ID="btnApplySeal" Text="<%$ Resources:SupplyTrack, ApplySeal %>" runat="server" CausesValidation="false" OnClick="btnApplySeal_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnRegistroContenedor" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdContainer" runat="server" Value="-1" />
    <asp:UpdatePanel ID="UdpSendShipment" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSendShipment" runat="server">
    <asp:Label ID="lblMissigFields" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MissingData %>" /> <asp:TextBox ID="txtDatosFaltantes" runat="server" />
    <asp:Label ID="lblCustomBrokers" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBrokers %>" /> <asp:DropDownList ID="ddlCustomBrokers" runat="server" />
    <asp:CompareValidator ID="CompareValidatorCB" runat="server" ValidationGroup="SendShipment" ControlToValidate="txtDatosVehiculo" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Button ID="btnAcceptSend" Text="<%$ Resources:SupplyTrack, AcceptSend %>" runat="server" ValidationGroup="SendShipment" OnClick="btnAcceptSend_OnClick" />
    <asp:Button ID="btnCancelSend" Text="<%$ Resources:SupplyTrack, CancelSend %>" runat="server" OnClick="btnCancelSend_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpEditEntryNumber" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgEditEntryNumber" runat="server">
    <asp:Button ID="btnAcceptEdit" Text="<%$ Resources:SupplyTrack, AcceptEdit %>" runat="server" OnClick="btnAcceptEdit_OnClick" />
    <asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" OnClick="btnCancelEdit_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UdpITNLog" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgITNLog" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ITNLog %>" /> <asp:TextBox ID="txtITNLog" runat="server" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UdpITNProcess" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgITNProcess" runat="server" />
    <asp:UpdatePanel ID="udpPrintParteII" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgPrintParteII" runat="server">
    <asp:Button ID="btnDlgPrintParteII" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UdpModulEmbarque" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgConfirmarLiberarMercancia" runat="server">
    <asp:Button ID="btnNo" Text="<%$ Resources:SupplyTrack, No %>" runat="server" OnClientClick="dlgConfirmarLiberarMercancia.Close(); return false;" />
    <asp:Button ID="btnYes" Text="<%$ Resources:SupplyTrack, Yes %>" runat="server" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpOPTIMA" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSendToOPTIMA" runat="server">
    <asp:Label ID="lblResponse" runat="server" />
    <asp:Button ID="btnClosedlgSentToOPTIMA" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="dlgSendToOPTIMA.Close(); return false;" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="updXMLDownload" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgXMLFileIncomplete" runat="server">
    <asp:Label ID="lblMissingInfo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Message %>" /> <asp:TextBox ID="txtMsg" runat="server" />
    <asp:Label ID="lblGenerarXML" runat="server" />
    <asp:Button ID="btnCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnClosedlgXMLDownload_OnClick" />
    <asp:Button ID="btnContinuar" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueXMLDownload_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpEnvioEmailXMLITN" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgEnvioEmailXMLITN" runat="server">
    <asp:Label ID="lblTipoXML" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, XMLType %>" /> <asp:RadioButtonList ID="rblTipoXML" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblTipoXML_OnSelectedIndexChanged"><asp:ListItem Value="1" Text="ITN" Selected="True" /><asp:ListItem Value="0" Text="RBS" /></asp:RadioButtonList>
    <asp:Label ID="lblAssunto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subject %>" /> <asp:TextBox ID="txtAsunto" runat="server" />
    <asp:Label ID="lblEmails" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Emails %>" /> <asp:TextBox ID="txtEmails" runat="server" />
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Message %>" /> <asp:TextBox ID="txtMensaje" runat="server" />
    <asp:Label ID="lblEnvioCorreoMsj" runat="server" />
    <asp:Button ID="btnContinuarEnvioEmailXMLITN" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuarEnvioEmailXMLITN_OnClick" />
    <asp:HiddenField ID="hdnEnvioXMLCorreo" runat="server" />
    <asp:Button ID="btnClosedlgEnvioEmail" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnClosedlgEnvioEmail_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpSelectContainersXMLFile" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgXMLFileContainers" runat="server">
    <asp:Label ID="lblSelectContainer" runat="server" />
    <asp:DropDownList ID="ddlContainerXMLFile" runat="server" />
    <asp:HiddenField ID="hdnTipoXML" runat="server" />
    <asp:Button ID="btnContinuaDescargarXMLITN" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuaDescargarXMLITN_OnClick" />
    <asp:Button ID="btnClosedlgXMLFileContainers" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnClosedlgXMLFileContainers_OnClick" />
    </dramwind:Dialog>
    <asp:Button ID="btnPedimentos" Text="<%$ Resources:SupplyTrack, Pedimentos %>" runat="server" OnClick="btnPedimentos_OnClick" />
    <asp:UpdatePanel ID="UpdPedimentos" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgPedimentos" runat="server">
    <asp:GridView ID="grdPedimentos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField Visible="false" DataField="IdDetallePrepedimento" />
            <asp:BoundField Visible="false" DataField="IdRemesa" />
            <asp:BoundField DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, NumPedimento %>" />
            <asp:BoundField DataField="NumeroPartida" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAplicarPedimentos" Text="<%$ Resources:SupplyTrack, ApplyPedimentos %>" runat="server" OnClick="btnAplicarPedimentos_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UpdShipments" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgShipments" runat="server">
    <asp:Label ID="Label5" runat="server" />
    <asp:HiddenField ID="hdnShowDlgShipments" runat="server" Value="0" />
    <asp:GridView ID="grdShipments" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdShipments_SelectedIndexChanged" OnRowDataBound="grdShipments_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, NumPedimento %>"><ItemTemplate><asp:HyperLink ID="NumeroPedimento" runat="server" Text='<%# Eval("NumeroPedimento") %>' /><asp:HiddenField ID="IdPrepedimento" runat="server" Value='<%# Eval("IdPrepedimento") %>' /><asp:HiddenField ID="IdRemesa" runat="server" Value='<%# Eval("IdRemesa") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="AduanaDespacho" HeaderText="<%$ Resources:SupplyTrack, AduanaDespacho %>" />
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
            <asp:BoundField DataField="ClavePedimento" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" />
            <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
        </Columns>
    </asp:GridView>
    </dramwind:Dialog>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
<script type="text/javascript">
function dlgErrorText(text) { document.getElementById('lblErrorText').innerHTML = text; }
function dlgErrorTextCont(text) { document.getElementById('lblErrorTextCont').innerHTML = text; }
function printParteII() {
    var id = document.getElementById('<%= hdnIdPartialShipment.ClientID %>').value, request = new XMLHttpRequest();
    request.open('POST', '<%= IsValidToPrintParteIIURL %>', true);
    request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    request.onload = function () {
        if (JSON.parse(request.responseText).d == 'true') stOpenWindow('<%= ResolveUrl("~/WEB/Forms/Pop_GeneratePartialShipmentReport.aspx") %>?IdPartialShipment=' + id);
    };
    request.send(JSON.stringify({ param: id }));
}
function searchEntryNumber() { stOpenWindow('<%= ResolveUrl("~/WEB/Forms/Pop_SearchEntryNumber.aspx") %>?EntryNumber=' + encodeURIComponent(document.getElementById('<%= txtEntryNumber.ClientID %>').value)); }
function searchInvoice() {
    stOpenWindow('<%= ResolveUrl("~/Formas/ConsultarFacturasSinPrepedimento.aspx") %>?GetInvoiceForShipment=true&Compra=<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>&NumeroFactura='
        + encodeURIComponent(document.getElementById('<%= txtInvoiceNumber.ClientID %>').value));
}
var carrierLocationFields = [['<%= hdfTransportistaRazonSocial.ClientID %>', '<%= txtEditTransportistaRazonSocial.ClientID %>'],
    ['<%= hdfTransportistaDireccion.ClientID %>', '<%= txtEditTransportistaDirecion.ClientID %>'], ['<%= hdfTransportistaRFC.ClientID %>', '<%= txtEditTransportistaRFC.ClientID %>'],
    ['<%= hdfTransportistaCurp.ClientID %>', '<%= txtEditTransportistaCurp.ClientID %>'], ['<%= hdfTransportistaIdEstado.ClientID %>', '<%= ddlEditTransportistaIdEstado.ClientID %>'],
    ['<%= hdfTransportistaIdCiudad.ClientID %>', '<%= ddlEditTransportistaIdCiudad.ClientID %>'], ['<%= hdfTransportistaCAAT.ClientID %>', '<%= txtEditTransportistaCAAT.ClientID %>']];
function editCarrierLocation() {
    for (var i = 0; i < carrierLocationFields.length; i++) {
        var value = document.getElementById(carrierLocationFields[i][0]).value;
        if (value !== '') document.getElementById(carrierLocationFields[i][1]).value = value;
    }
    dlgEditarUbicacionTransportista.Open();
}
function applyCarrierLocation() {
    for (var i = 0; i < carrierLocationFields.length; i++)
        document.getElementById(carrierLocationFields[i][0]).value = document.getElementById(carrierLocationFields[i][1]).value;
    dlgEditarUbicacionTransportista.Close();
}
function checkClick(checkBox) { var all = stControl('chkAll'); if (all) all.checked = checkBox ? checkBox.checked : stControl('chkHeader').value == 'true'; }
</script>
</asp:Content>
