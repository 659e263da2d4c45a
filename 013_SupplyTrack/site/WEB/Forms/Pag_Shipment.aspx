<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Shipment" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoPEPO" Src="~/WEB/Controls/ShipmentTraficoPEPO.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoPOPD" Src="~/WEB/Controls/ShipmentTraficoPOPD.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoEquipment" Src="~/WEB/Controls/ShipmentTraficoEquipment.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoInvoices" Src="~/WEB/Controls/ShipmentTraficoInvoices.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoMerchandise" Src="~/WEB/Controls/ShipmentTraficoMerchandise.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoPDADespacho" Src="~/WEB/Controls/ShipmentTraficoPDADespacho.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoPDADF" Src="~/WEB/Controls/ShipmentTraficoPDADF.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="Autocomplete_Recipients" Src="~/WEB/UserControls/Autocomplete_Recipients.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="updShipment" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="hidden" id="hdnCorporateNameD" runat="server" />
    <input type="hidden" id="hdnAddressD" runat="server" />
    <input type="hidden" id="hdnCityD" runat="server" />
    <input type="hidden" id="hdnStateD" runat="server" />
    <input type="hidden" id="hdnCountryD" runat="server" />
    <input type="hidden" id="hdnRFCD" runat="server" />
    <asp:HiddenField ID="hdnIdDocumentReference" runat="server" />
    <asp:HiddenField ID="hdnIsUrgent" runat="server" />
    <asp:HiddenField ID="hdnSendNotification" runat="server" />
    <asp:HiddenField ID="hdnCulture" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:ImageButton ID="imgbtnMensajes" runat="server" />
    <asp:LinkButton ID="lkbMessages" Text="<%$ Resources:SupplyTrack, Messages %>" runat="server" />
    <img id="imgMessage" runat="server" alt="" />
    <button id="btnMarkUrgent" runat="server" onclick="openUrgent(); return false;"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MarkUrgent %>" /></button>
    <img id="imgurgent" runat="server" alt="" />
    <button id="btnMarkUrgentInactive" runat="server"></button>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Button ID="btnPrintReport" Text="<%$ Resources:SupplyTrack, PrintReport %>" runat="server" OnClientClick="printShipment(); return false;" />
    <asp:Button ID="btnImprimir" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClientClick="printShipment(); return false;" />
    <asp:HiddenField ID="hdnIdShipment" runat="server" />
    <asp:Label ID="lblTrackingNumber" runat="server" />
    <asp:UpdatePanel ID="updTrackingNumber" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutogenerateTrackingNumber %>" /> <asp:CheckBox ID="chkAutogenerateTrackingNumber" runat="server" AutoPostBack="true" OnCheckedChanged="GetTrackingNumberCheck" />
    <asp:RequiredFieldValidator ID="rfvTxtTrackingNumber" runat="server" ControlToValidate="txtTrackingNumber" Text="*" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server"><asp:ListItem Value="I" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblInbound" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Inbound %>" /> <asp:RadioButtonList ID="rblInbound" runat="server"><asp:ListItem Value="I" Selected="True" Text="<%$ Resources:SupplyTrack, Inbound %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Outbound %>" /></asp:RadioButtonList>
    <asp:Label ID="lblEjecutivo" runat="server" />
    <asp:Label ID="lblReceivedBy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblCreatedDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calCreatedDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCreatedDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999 99:99" MaskType="DateTime" />
    <ajax:MaskedEditValidator ID="mevETA" runat="server" ControlExtender="meeCreatedDate" ControlToValidate="txtFecha" Text="*" />
    <asp:Label ID="lblAttachedDocuments" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <input type="button" id="lkbAudit" value="<%$ Resources:SupplyTrack, Audit %>" runat="server" />
    <asp:Label ID="lblOficinaMacroHeader" runat="server" />
    <asp:Label ID="lblCustomsBroker" runat="server" />
    <input type="hidden" id="hdnIdCustomsBroker" runat="server" value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <asp:TextBox ID="txtCustomsBroker" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredCustomsBroker" runat="server" ControlToValidate="txtCustomsBroker" Text="*" />
    <asp:Label ID="lblCorporateName" runat="server" />
    <asp:Label ID="lblCorporateNameD" runat="server" />
    <asp:Label ID="lblRFC" runat="server" />
    <asp:Label ID="lblRFCD" runat="server" />
    <asp:Label ID="lblAddress" runat="server" />
    <asp:Label ID="lblAddressD" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityD" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateD" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryD" runat="server" />
    <asp:Label ID="lblOffice" runat="server" />
    <input type="hidden" id="hdnIdOffice" runat="server" value="-1" />
    <asp:TextBox ID="txtOffice" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredOffice" runat="server" ControlToValidate="txtOffice" Text="*" />
    <asp:Label ID="lblShipmentOf" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentOf %>" /> <asp:TextBox ID="txtShipmentOf" runat="server" />
    <input type="hidden" id="hdnIdShipmentOf" runat="server" value="-1" />
    <input type="hidden" id="hdnTextShipmentOf" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_OnClick" />
    <asp:Button ID="btnCargoOrderRefresh" Text="<%$ Resources:SupplyTrack, RefreshCargoOrder %>" runat="server" OnClick="btnCargoOrderRefresh_Click" />
    <div id="AreaShipmentTraficoPEPO" runat="server"></div>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarPEPO" runat="server" />
    <asp:PlaceHolder ID="phReportControls" runat="server" />
    <uc:ShipmentTraficoPEPO ID="STPEPO" runat="server" />
    <div id="AreaShipmentTraficoPOPD" runat="server"></div>
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarPOPD" runat="server" />
    <asp:PlaceHolder ID="phShipmentTraficoPOPD" runat="server" />
    <uc:ShipmentTraficoPOPD ID="STPOPD" runat="server" />
    <div id="AreaShimentTraficoEquipment" runat="server"></div>
    <table id="TableEquipment" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="Hidden1" runat="server" />
    <asp:PlaceHolder ID="PlaceHolder2" runat="server" />
    <uc:ShipmentTraficoEquipment ID="EQUIPMENT" runat="server" />
    <div id="AreaShimentTraficoInvoice" runat="server"></div>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarInvoice" runat="server" />
    <asp:PlaceHolder ID="PlaceHolder1" runat="server" />
    <uc:ShipmentTraficoInvoices ID="INVOICE" runat="server" />
    <div id="AreaShipmentTraficoMerchandise" runat="server"></div>
    <table id="Table4" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarMerchandise" runat="server" />
    <asp:PlaceHolder ID="PlaceHolder3" runat="server" />
    <uc:ShipmentTraficoMerchandise ID="STM" runat="server" />
    <div id="AreaShipmentTraficoPDADespacho" runat="server"></div>
    <table id="Table6" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="Hidden2" runat="server" />
    <asp:PlaceHolder ID="PlaceHolder4" runat="server" />
    <uc:ShipmentTraficoPDADespacho ID="STPDADesp" runat="server" />
    <div id="AreaShipmentTraficoPDADF" runat="server"></div>
    <table id="Table5" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarPDADF" runat="server" />
    <asp:PlaceHolder ID="phShipmentTraficoPDADF" runat="server" />
    <uc:ShipmentTraficoPDADF ID="ShipmentTraficoPDADF" runat="server" />
    <dramwind:Dialog ID="dlgTraficoUrgente" runat="server">
    <asp:Label ID="lblComentarioUrgente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UrgentComment %>" /> <asp:TextBox ID="txtCommentUrgent" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredCommentUrgent" runat="server" ValidationGroup="Urgent" ControlToValidate="txtCommentUrgent" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Notification %>" /> <asp:CheckBox ID="chkNotificacion" runat="server" />
    <asp:Label ID="lblAsunto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subject %>" /> <asp:TextBox ID="txtAsunto" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredSubjectUrgent" runat="server" ValidationGroup="Urgent" ControlToValidate="txtAsunto" Text="*" />
    <asp:Label ID="lblDestintario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Recipient %>" /> <uc:Autocomplete_Recipients ID="RecipientsDash" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Recipients %>" /> <asp:TextBox ID="TextRecipients" runat="server" />
    <asp:CompareValidator ID="ValidatorRecipients" runat="server" ValidationGroup="Urgent" ControlToValidate="TextRecipients" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Button ID="btnAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" ValidationGroup="Urgent" OnClientClick="markUrgent(); return false;" />
    <asp:Button ID="btnCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="window['dlgTraficoUrgente'].Close(); return false;" />
    </dramwind:Dialog>
    <ajax:ModalPopupExtender ID="ModalProgressShipment" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function shipmentAutocomplete(box, url, label, select) {
    $('#' + box).autocomplete({
        source: function (request, response) {
            $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: label(item), value: label(item), item: item }; })); }
            });
        },
        select: function (event, ui) { select(ui.item.item); }
    });
}
shipmentAutocomplete('<%= txtCustomsBroker.ClientID %>', '<%= URLWSCustomsBroker %>', function (item) { return item.NumeroEntidad + ' / ' + item.RazonSocial; }, function (item) {
    $('#<%= hdnIdCustomsBroker.ClientID %>').val(item.IdEntidad); $('#<%= hdnCorporateNameD.ClientID %>').val(item.RazonSocial);
    $('#<%= hdnRFCD.ClientID %>').val(item.RFC); $('#<%= hdnAddressD.ClientID %>').val(item.Dir1);
    $('#<%= lblCorporateNameD.ClientID %>').text(item.RazonSocial || ''); $('#<%= lblRFCD.ClientID %>').text(item.RFC || ''); $('#<%= lblAddressD.ClientID %>').text(item.Dir1 || '');
});
shipmentAutocomplete('<%= txtOffice.ClientID %>', '<%= URLWSOfficeLocation %>', function (item) { return item.NumeroUbicacion + ' / ' + item.RazonSocial + ' / ' + item.Descripcion; }, function (item) {
    $('#<%= hdnIdOffice.ClientID %>').val(item.IdUbicacion);
});
shipmentAutocomplete('<%= txtShipmentOf.ClientID %>', '<%= URLWSShipmentOf %>', function (item) { return item.ShipmentOf; }, function (item) {
    $('#<%= hdnIdShipmentOf.ClientID %>').val(item.IdShipmentOfTrafico); $('#<%= hdnTextShipmentOf.ClientID %>').val(item.ShipmentOf);
});
$('#<%= txtShipmentOf.ClientID %>').on('input', function () { $('#<%= hdnIdShipmentOf.ClientID %>').val('-1'); $('#<%= hdnTextShipmentOf.ClientID %>').val(this.value); });
function printShipment() { stOpenWindow('<%= ResolveUrl("~/Formas/ImpresionDocumentos.aspx") %>?Tipo=ST&Id=<%= idShipment %>'); }
function openUrgent() { window['dlgTraficoUrgente'].Open(); }
// the recipients box, disabled when the dialog is set up, is open while the notice is asked for
$('#<%= chkNotificacion.ClientID %>').click(function () { $('#<%= RecipientsDash.ClientID %>_to').prop('disabled', !this.checked); });
function markUrgent() {
    if (typeof Page_ClientValidate == 'function' && !Page_ClientValidate('Urgent')) return;
    var request = new XMLHttpRequest();
    request.open('POST', '<%= URLWSMarcarUrgente %>', true);
    request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    request.onload = function () {
        if (JSON.parse(request.responseText).d) location.href = location.pathname + '?Id=<%= idShipment %>';
    };
    var value = function (id) { return document.getElementById(id).value; };
    request.send(JSON.stringify({ idShipmentTrafico: '<%= idShipment %>', IsUrgent: value('<%= hdnIsUrgent.ClientID %>') == '1',
        SendNotification: document.getElementById('<%= chkNotificacion.ClientID %>').checked, CommentUrgent: value('<%= txtCommentUrgent.ClientID %>'),
        recipients: value('<%= RecipientsDash.ClientID %>_hdnRecipientsID'), subject: value('<%= txtAsunto.ClientID %>'),
        NotificationBefore: value('<%= hdnSendNotification.ClientID %>') == '1' }));
}
</script>
</asp:Content>
