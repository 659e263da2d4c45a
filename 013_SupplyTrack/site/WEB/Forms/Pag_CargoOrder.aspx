<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CargoOrder" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_CargoOrder (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="updCabecera" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnLimpiarCampos" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClear_Click" />
    <asp:Button ID="btnImprimir" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" CausesValidation="false" OnClick="btnPrint_Click" />
    <asp:HiddenField ID="hdnIdCargoOrder" runat="server" />
    <asp:HiddenField ID="hdnLineaTransporte" runat="server" />
    <asp:HiddenField ID="hdnPlacas" runat="server" />
    <asp:HiddenField ID="hdnTransportType" runat="server" />
    <asp:Label ID="lblNumeroOrdenCarga" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtNumeroOrdenCarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoOrder %>" /> <asp:CheckBox ID="chkOrdenCarga" runat="server" />
    <asp:Label ID="lblOrdenCarga" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFolio" runat="server" ControlToValidate="txtNumeroOrdenCarga" ValidationGroup="CargoOrder" Text="*" />
    <asp:Label ID="lblOficina" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Office %>" /> <asp:TextBox ID="txtOficina" runat="server" />
    <input type="hidden" id="txtIdOficina" runat="server" />
    <script type="text/javascript">
    $('#<%= txtOficina.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSOfficeLocation %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.NumeroUbicacion + ' / ' + item.Descripcion, value: item.NumeroUbicacion, id: item.IdUbicacion }; })); }
            });
        },
        select: function (event, ui) { $(this).val(ui.item.value); $('#<%= txtIdOficina.ClientID %>').val(ui.item.id); __doPostBack('DesplegarUbicacionCargoOrder', ui.item.id); }
    });
    </script>
    <asp:RequiredFieldValidator ID="RequiredOficina" runat="server" ControlToValidate="txtOficina" ValidationGroup="CargoOrder" Text="*" />
    <asp:Button ID="btnOficina" Text="<%$ Resources:SupplyTrack, Office %>" runat="server" CausesValidation="false" OnChange="btnOficina_Change" OnClick="btnOficina_Click" />
    <asp:Label ID="lblTipoOperacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Operation %>" /> <asp:RadioButtonList ID="rblOperacion" runat="server"><asp:ListItem Value="I" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblOficinaRazonSocial" runat="server" />
    <asp:Label ID="lblDOficinaRazonSocial" runat="server" />
    <asp:Label ID="lblDestinoFinal" runat="server" />
    <asp:Button ID="btnEditDestinoFinal" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" OnClientClick="dlgEditarDestinoFinal.Open(); return false;" />
    <input type="hidden" id="txtIdDestinoFinal" runat="server" />
    <input type="hidden" id="txtRazonSocialDestinoFinal" runat="server" />
    <input type="hidden" id="txtRFCDestinoFinal" runat="server" />
    <asp:Button ID="btnAplicarDestinoFinal" Text="<%$ Resources:SupplyTrack, ApplyFinalDestination %>" runat="server" />
    <asp:Label ID="lblRFCOficina" runat="server" />
    <asp:Label ID="lblDRFCOficina" runat="server" />
    <asp:Label ID="lblDomicilioDestino" runat="server" />
    <asp:Label ID="lblDDomicilioDestino" runat="server" />
    <asp:Label ID="lblDomicilioOficina" runat="server" />
    <asp:Label ID="lblDDomicilioOficina" runat="server" />
    <asp:Label ID="lblCiudadDestino" runat="server" />
    <asp:Label ID="lblDCiudadDestino" runat="server" />
    <input type="hidden" id="hdnIdCiudadDestino" runat="server" />
    <asp:Label ID="lblCiudadOficina" runat="server" />
    <asp:Label ID="lblDCiudadOficina" runat="server" />
    <asp:Label ID="lblEstadoDestino" runat="server" />
    <asp:Label ID="lblDEstadoDestino" runat="server" />
    <asp:Label ID="lblEstadoOficina" runat="server" />
    <asp:Label ID="lblDEstadoOficina" runat="server" />
    <asp:Label ID="lblPaisDestino" runat="server" />
    <asp:Label ID="lblDPaisDestino" runat="server" />
    <asp:Label ID="lblPaisOficina" runat="server" />
    <asp:Label ID="lblDPaisOficina" runat="server" />
    <asp:Label ID="lblTranshipment" runat="server" />
    <asp:RadioButtonList ID="rblTranshipment" runat="server"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="rblTranshipmentStatus" runat="server" />
    <asp:Label ID="lblNumeroTalonGuia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WayBillNumber %>" /> <asp:TextBox ID="txtNumeroTalonGuia" runat="server" />
    <div id="lblWarning2" runat="server"></div>
    <asp:Label ID="lblTransportista" runat="server" />
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="ddlTipoTransporte" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCPEditarDestino" ValidationGroup="EditarDestino" Text="*" />
    <asp:Label ID="lblPlacasVehiculo" runat="server" />
    <asp:TextBox ID="txtPlacasVehiculo" runat="server" />
    <asp:Label ID="lblFleteGuiaPagadoHasta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightPaidTo %>" /> <asp:TextBox ID="txtFleteGuiaPagadoHasta" runat="server" />
    <input type="hidden" id="txtIdFleteGuiaPagadoHasta" runat="server" />
    <div id="lblWarning1" runat="server"></div>
    <asp:Button ID="btnComparaDestinoFlete" Text="<%$ Resources:SupplyTrack, CompareFreightDestination %>" runat="server" OnClick="btnComparaDestinoFlete_Click" />
    <asp:Label ID="lblTransbordo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transhipment %>" /> <asp:RadioButtonList ID="rblTransbordo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblTransbordo_OnSelectedIndexChanged"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="rblTransbordoStatus" runat="server" />
    <asp:Label ID="lblCostoFlete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightCost %>" /> <asp:TextBox ID="txtCostoFlete" runat="server" />
    <asp:Label ID="lblMonedaFlete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightCurrency %>" /> <asp:DropDownList ID="ddlMonedaFlete" runat="server" />
    <asp:RegularExpressionValidator ID="ValidaCostoFlete" runat="server" ControlToValidate="txtCostoFlete" ValidationExpression=".*" ValidationGroup="CargoOrder" Text="*" />
    <asp:Label ID="lblCargoType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="ddlCargoType" runat="server" />
    <asp:Label ID="lblTipoFlete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightType %>" /> <asp:DropDownList ID="ddlTipoFlete" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredTipoFlete" runat="server" ControlToValidate="ddlTipoFlete" ValidationGroup="CargoOrder" Text="*" />
    <asp:Label ID="lblEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEquipment" runat="server" WebServiceType="Equipment" />
    <asp:Label ID="lblFacturarA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BilllTo %>" /> <asp:RadioButtonList ID="rdlFacturarA" runat="server"><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Company %>" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /></asp:RadioButtonList>
    <asp:Label ID="lblNumeroEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtNumeroEquipo" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredNumeroEquipo" runat="server" ControlToValidate="txtNumeroEquipo" ValidationGroup="CargoOrder" Text="*" />
    <asp:Label ID="lblEntregarA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:RadioButtonList ID="rdlEntregarA" runat="server"><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Company %>" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /></asp:RadioButtonList>
    <asp:Label ID="lblBoxType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BoxType %>" /> <asp:DropDownList ID="ddlBoxType" runat="server" />
    <asp:Label ID="lblTransfer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transfer %>" /> <asp:TextBox ID="txtTransfer" runat="server" />
    <asp:Label ID="lblSellos" runat="server" />
    <asp:Button ID="btnSellos" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" OnClick="btnSellos_Click" />
    <asp:Label ID="lblFechaSalida" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCreatedDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevETA" runat="server" ControlExtender="meeCreatedDate" ControlToValidate="txtFecha" ValidationGroup="CargoOrder" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFechaSalida" runat="server" ControlToValidate="txtFecha" ValidationGroup="CargoOrder" Text="*" />
    <asp:Label ID="lblOperador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Operador %>" /> <asp:TextBox ID="txtOperador" runat="server" />
    <asp:Label ID="lblETA" runat="server" />
    ETA <asp:TextBox ID="txtETA" runat="server" />
    <dramcale:Calendar ID="calETA" runat="server" DatePickerMode="true" TextBoxId="txtETA" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskETA" runat="server" TargetControlID="txtETA" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldETA" runat="server" ControlExtender="mskETA" ControlToValidate="txtETA" ValidationGroup="CargoOrder" Text="*" />
    <asp:Label ID="lblDocAdjuntos" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:Label ID="lblInstrucciones" runat="server" />
    <textarea id="txaInstrucciones" runat="server"></textarea>
    <asp:Label ID="lblErrorCO" runat="server" />
    <table><tr id="Tr28" runat="server"><td></td></tr></table>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_OnClick" ValidationGroup="CargoOrder" />
    <asp:HiddenField ID="hdnIdSTEPOPD" runat="server" />
    <asp:UpdatePanel ID="updEquiposPOPD" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- the shipment's equipments to pick from: 0 select, 1 the id (the code hides it) --%>
    <asp:GridView ID="grdEquipmentPOPD" runat="server" AutoGenerateColumns="false" DataKeyNames="IdShipmentEquipment" OnRowCommand="grdEquipmentPOPD_RowCommand" OnRowDataBound="grdEquipmentPOPD_RowDataBound">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="IdShipmentEquipment" Visible="false" />
            <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundField DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="CargoType" HeaderText="<%$ Resources:SupplyTrack, CargoType %>" />
            <asp:BoundField DataField="BoxType" HeaderText="<%$ Resources:SupplyTrack, BoxType %>" />
        </Columns>
    </asp:GridView>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarDetalles" runat="server" />
    <div id="divGrdDetalles" runat="server"></div>
    <table><tr id="Tr29" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdDetalles" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDetalles_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="IdCargoOrderDetail" runat="server" Value='<%# Eval("IdCargoOrderDetail") %>' /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroEntrada" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" />
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="Bultos" HeaderText="<%$ Resources:SupplyTrack, Packages %>" />
            <asp:BoundField DataField="PesoBruto" HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>" />
            <asp:BoundField DataField="Valor" HeaderText="<%$ Resources:SupplyTrack, Value %>" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAddEntryDetail" Text="<%$ Resources:SupplyTrack, AddEntryDetail %>" runat="server" OnClick="btnAddEntryDetail_Click" />
    <asp:Label ID="lblAddEntryDetail" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:Button ID="btnCerrar" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnClick="btnCerrar_Click" />
    <asp:Button ID="btnAbrir" Text="<%$ Resources:SupplyTrack, Open %>" runat="server" CausesValidation="false" OnClick="btnAbrir_Click" />
    <asp:Button ID="btnCloseWindow" Text="<%$ Resources:SupplyTrack, CloseWindow %>" runat="server" OnClick="btnCloseWindow_Click" />
    <dramwind:Dialog ID="dlgEditarDestinoFinal" runat="server">
        <asp:UpdatePanel ID="UpdEditarDestinoFinal" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Panel ID="panelEditarDestinoFinal" runat="server" />
        <asp:RadioButtonList ID="rdlListaDestinoFinal" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rdlListaDestinoFinal_SelectedIndexChanged" />
        <asp:Label ID="lblPaisEditarDestino" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtPaisEditarDestino" runat="server" WebServiceType="Country" />
        <asp:Label ID="lblEstadoEditarDestino" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEstadoEditarDestino" runat="server" WebServiceType="Estados" />
        <asp:Label ID="lblCiudadEditarDestino" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCiudadEditarDestino" runat="server" WebServiceType="Ciudades" />
        <asp:Label ID="lblDomicilioEditarDestino" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtDomicilioEditarDestino" runat="server" />
        <input type="hidden" id="txtRFCEditarDestino" runat="server" />
        <input type="hidden" id="txtRazonSocialEditarDestino" runat="server" />
        <asp:Label ID="lblCPEditarDestino" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ZipCode %>" /> <asp:TextBox ID="txtCPEditarDestino" runat="server" />
        </ContentTemplate></asp:UpdatePanel>
        <input type="button" id="btnAplicarEditarDestino" value="<%$ Resources:SupplyTrack, ApplyDestination %>" runat="server" CausesValidation="false" OnServerClick="btnAplicarEditarDestino_Click" />
        <input type="button" id="btnCancelarEditarDestino" value="<%$ Resources:SupplyTrack, CancelDestination %>" runat="server" onclick="dlgEditarDestinoFinal.Close();" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpSeals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSeals" runat="server">
        <asp:GridView ID="grdSeals" runat="server" AutoGenerateColumns="false" DataKeyNames="IdSealXContainer" ShowFooter="true" OnPageIndexChanging="grdSeals_PageIndexChanging" OnRowDeleting="grdSeals_RowDeleting">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Seal %>"><ItemTemplate><asp:Label ID="grdlblSeal" runat="server" Text='<%# Eval("Seal") %>' /></ItemTemplate><FooterTemplate><asp:TextBox ID="grdtxtSeal" runat="server" /></FooterTemplate></asp:TemplateField>
                <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>"><ItemTemplate><asp:Label ID="grdSealLabelContainer" runat="server" Text='<%# Eval("RegisterContainer") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <span id="lblErrorText"></span>
        <asp:Button ID="btnApplySeal" Text="<%$ Resources:SupplyTrack, ApplySeal %>" runat="server" CausesValidation="false" OnClick="btnApplySeal_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnRegistroContenedor" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdContainer" runat="server" Value="-1" />
    <dramwind:Dialog ID="dlgAddEntryDetails" runat="server">
    <table><tr id="Tr4" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNumeroTraficoDetalles" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtShipment" runat="server" WebServiceType="Shipment" OnSelect="Shipment_Select" />
    <table><tr id="Tr3" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdDetallesEntradas" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPortEntryDetail" AllowPaging="true" OnPageIndexChanging="grdDetallesEntradas_OnPageIndexChanging" OnPageIndexChanged="grdDetallesEntradas_OnPageIndexChanged">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SelectAll %>" /> <asp:CheckBox ID="chkSelTodos" runat="server" AutoPostBack="true" OnCheckedChanged="chkSelTodos_CheckedChanged" /></HeaderTemplate>
                <ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chkSeleccion" runat="server" AutoPostBack="true" OnCheckedChanged="chkSeleccion_CheckedChanged" /><asp:Label ID="lblIdCargoOrderDetail" runat="server" Text='<%# Eval("IdPortEntryDetail") %>' Visible="false" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Entrada" HeaderText="<%$ Resources:SupplyTrack, Entry %>" />
            <asp:BoundField DataField="Trafico" HeaderText="<%$ Resources:SupplyTrack, Trafico %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, PackageType %>" DataField="TipoEmpaque" />
            <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundField DataField="GrossWeightKg" HeaderText="<%$ Resources:SupplyTrack, GrossWeightKg %>" />
        </Columns>
    </asp:GridView>
    <table><tr id="Tr2" runat="server"><td></td></tr></table>
    <asp:Button ID="btnApplyEntryDetail" Text="<%$ Resources:SupplyTrack, ApplyEntryDetail %>" runat="server" OnClick="btnApplyEntryDetail_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="updConfirmarCerrar" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgConfirmarCerrar" runat="server">
    <asp:Button ID="btnCancelClose" Text="<%$ Resources:SupplyTrack, CancelToClose %>" runat="server" OnClick="btnCancelClose_Click" />
    <asp:Button ID="btnContinueClose" Text="<%$ Resources:SupplyTrack, ContinueClose %>" runat="server" OnClick="btnContinueClose_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="updAdvertenciaTransbordo" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgAdvertenciaTransbordo" runat="server">
    <asp:Button ID="dlgBtnAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="dlgBtnAceptar_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConfirmDeleteDetail" runat="server">
        <asp:Label ID="lblCargoOrderDelete_dlg" runat="server" />
        <asp:HiddenField ID="hdnIdCargoOrderDetail" runat="server" />
        <asp:Button ID="btnApplyCD" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" CausesValidation="false" OnClick="btnApplyConfirmDelete_Click" />
        <input type="button" id="btnCancelDelete" value="<%$ Resources:SupplyTrack, CancelDelete %>" runat="server" onclick="dlgConfirmDeleteDetail.Close();" />
    </dramwind:Dialog>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
<script type="text/javascript">
function OpenDialogConfirmDelete(idCargoOrderDetail) { document.getElementById('<%= hdnIdCargoOrderDetail.ClientID %>').value = idCargoOrderDetail; dlgConfirmDeleteDetail.Open(); }
function dlgErrorText(text) { document.getElementById('lblErrorText').innerHTML = text; }
</script>
</asp:Content>
