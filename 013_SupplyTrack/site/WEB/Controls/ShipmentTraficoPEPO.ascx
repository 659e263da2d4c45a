<%-- The shipment's leg from the shipping point to the port of origin (SupplyTrack.WEB.Controls.ShipmentTraficoPEPO) on Pag_Shipment: carrier, guides, freight, dates, and its equipment (grdEquipmentPEPO) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoPEPO" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="VisorImagenes" Src="~/WEB/UserControls/VisorImagenes.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:UpdatePanel ID="updPEPO" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdST" runat="server" />
    <asp:Label ID="lblEjecutivo" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" WebServiceType="Carrier" />
    <asp:Label ID="lblBLMasterGuide" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MasterGuide %>" /> <asp:TextBox ID="txtMasterGuide" runat="server" />
    <asp:Label ID="lblBLHouseGuide" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLHouseGuide %>" /> <asp:TextBox ID="txtBLHouseGuide" runat="server" />
    <asp:Label ID="lblFreightPaidUntil" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightPaidUntil %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtFreightPaidUntil" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblFreightCost" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightCost %>" /> <asp:TextBox ID="txtFreightCost" runat="server" />
    <asp:Label ID="lblCurrency" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:RegularExpressionValidator ID="ValidaCostoFlete" runat="server" ValidationGroup="PEPO" ControlToValidate="txtFreightCost" ValidationExpression="^[\d,]+(\.\d+)?$" Text="*" />
    <asp:Label ID="lblFreightType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightType %>" /> <asp:DropDownList ID="ddlFreightType" runat="server" />
    <asp:Label ID="lblTransportType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:Label ID="lblSubtitle2" runat="server" />
    <asp:Label ID="lblBulks" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bulks %>" /> <asp:TextBox ID="txtBulks" runat="server" />
    <asp:RegularExpressionValidator ID="ValidaBultos" runat="server" ValidationGroup="PEPO" ControlToValidate="txtBulks" ValidationExpression="^[\d,]+$" Text="*" />
    <asp:Label ID="lblGenericDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenericDescription %>" /> <asp:TextBox ID="txtGenericDescription" runat="server" />
    <asp:Label ID="lblSubtitule3" runat="server" />
    <asp:Label ID="lblShippingPoint" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippingPoint %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtShippingPoint" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblShipmentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentDate %>" /> <asp:TextBox ID="txtShipmentDate" runat="server" />
    <dramcale:Calendar ID="calShipmentDate" runat="server" DatePickerMode="true" TextBoxId="txtShipmentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeShipmentDate" runat="server" TargetControlID="txtShipmentDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevShipmentDate" runat="server" ValidationGroup="PEPO" ControlExtender="meeShipmentDate" ControlToValidate="txtShipmentDate" Text="*" />
    <asp:Label ID="lblOriginPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginPort %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtOriginPort" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblLinea1" runat="server" />
    <asp:TextBox ID="txtLinea1" runat="server" />
    <asp:Label ID="lblPOSArrivalDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, POSArrivalDate %>" /> <asp:TextBox ID="txtPOSArrivalDate" runat="server" />
    <dramcale:Calendar ID="calPOSArrivalDate" runat="server" DatePickerMode="true" TextBoxId="txtPOSArrivalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meePOSArrivalDate" runat="server" TargetControlID="txtPOSArrivalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevPOSArrivalDate" runat="server" ValidationGroup="PEPO" ControlExtender="meePOSArrivalDate" ControlToValidate="txtPOSArrivalDate" Text="*" />
    <asp:Label ID="lblLinea2" runat="server" />
    <asp:TextBox ID="txtLinea2" runat="server" />
    <asp:Label ID="LblShipperReference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipperReference %>" /> <asp:TextBox ID="txtShipperReference" runat="server" />
    <input type="hidden" id="hdnShipperReference" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredShipperReference" runat="server" ValidationGroup="PEPO" ControlToValidate="txtShipperReference" Text="*" />
    <asp:Label ID="lblErrorPEPO" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="PEPO" OnClientClick="return ApplyPEPO(this);" />
    <asp:Label ID="lblSubTitlePEPO" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updVisorPEPO" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:PlaceHolder ID="PlaceHolderPEPO" runat="server" />
    <uc:VisorImagenes ID="ImageViewerPEPO" runat="server" />
    <input type="button" id="btnImage" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:HiddenField ID="hdnIdSTEPEPO" runat="server" />
    <asp:HiddenField ID="hdnIdSEDeletePEPO" runat="server" />
    <asp:Label ID="lblCargoTypePEPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="ddlCargoTypePEPO" runat="server" />
    <asp:Label ID="lblEquipmentTypePEPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEquipmentPEPO" runat="server" OnSelect="ddlEquipmentTypePEPO_OnSelectedIndexChanged" WebServiceType="Equipment" />
    <asp:Label ID="lblEquipmentNumberPEPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtEquipmentNumberPEPO" runat="server" />
    <asp:RequiredFieldValidator ID="rfvTxtEquipmentNumberPEPO" runat="server" ValidationGroup="EquipmentPEPO" ControlToValidate="txtEquipmentNumberPEPO" Text="*" />
    <asp:Label ID="lblBoxTypePEPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BoxType %>" /> <asp:DropDownList ID="ddlBoxTypePEPO" runat="server" />
    <asp:Label ID="lblErrorEquipmentPEPO" runat="server" />
    <asp:Button ID="btnApplyEquipmentPEPO" Text="<%$ Resources:SupplyTrack, ApplyEquipment %>" runat="server" ValidationGroup="EquipmentPEPO" OnClick="btnApplyEquipmentPEPO_OnClick" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updEquiposPEPO" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdEquipmentPEPO" runat="server" AutoGenerateColumns="false" DataKeyNames="IdShipmentEquipment" OnRowCommand="grdEquipmentPEPO_RowCommand" OnRowDataBound="grdEquipmentPEPO_RowDataBound">
        <Columns>
            <asp:ButtonField CommandName="Select" Text="&raquo;" HeaderText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><input type="button" id="btnDeleteEquipmentPEPO" value="<%$ Resources:SupplyTrack, DeleteEquipment %>" runat="server" onclick='<%# "document.getElementById(\"" + hdnIdSEDeletePEPO.ClientID + "\").value=\"" + Eval("IdShipmentEquipment") + "\";dlgEliminarEquipmentPEPO.Open();" %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundField DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="CargoType" HeaderText="<%$ Resources:SupplyTrack, CargoType %>" />
            <asp:BoundField DataField="BoxType" HeaderText="<%$ Resources:SupplyTrack, BoxType %>" />
        </Columns>
    </asp:GridView>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnApplyEquipmentPEPO" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnContinueEliminarEquipmentPEPO" EventName="Click" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UPDeletePEPO" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <dramwind:Dialog ID="dlgEliminarEquipmentPEPO" runat="server">
        <input type="button" id="btnCancelEliminarEquipmentPEPO" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" onclick="dlgEliminarEquipmentPEPO.Close();" />
        <asp:Button ID="btnContinueEliminarEquipmentPEPO" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueEliminarEquipmentPEPO_Click" />
    </dramwind:Dialog>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pnlPopup" runat="server" style="display:none" />
<ajax:ModalPopupExtender ID="ModalProgressPEPO" runat="server" TargetControlID="pnlPopup" />
<script type="text/javascript">
function updatelabels(idTransportType) { updatelabelss(idTransportType, false); }
// Apply: the leg's header stored through the service the control names (URLWSApplyPEPOCabecera, ShipmentTrafico.asmx/
// ApplyPEPOCabecera) from its boxes and the ids the autocompletes found; the service's message (none when stored) is shown
function ApplyPEPO(button) {
    if (typeof Page_ClientValidate == 'function' && !Page_ClientValidate('PEPO')) return false;
    var field = function (id) { return document.getElementById(button.id.replace(/btnApply$/, id)); };
    var value = function (id, none) { var f = field(id); return f && f.value != '' ? f.value : (none || ''); };
    var request = new XMLHttpRequest();
    request.open('POST', '<%= URLWSApplyPEPOCabecera %>', true);
    request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    request.onload = function () { field('lblErrorPEPO').innerHTML = request.status == 200 ? JSON.parse(request.responseText).d || '' : request.statusText; };
    request.send(JSON.stringify({ carrier: value('txtCarrier_txtAutoCompleteAdd'), idCarrier: value('txtCarrier_hfdId'), guiaMaster: value('txtMasterGuide'),
        guiaHouse: value('txtBLHouseGuide'), idPagadoHasta: value('txtFreightPaidUntil_hfdId', '-1'), costoFlete: value('txtFreightCost'),
        idMoneda: value('ddlCurrency', '-1'), idTipoFlete: value('ddlFreightType', '-1'), idTipoTransporte: value('ddlTransportType', '-1'),
        bultos: value('txtBulks'), descripcion: value('txtGenericDescription'), idPuntoEmbarque: value('txtShippingPoint_hfdId', '-1'),
        fechaEmbarque: value('txtShipmentDate'), idPuntoOrigen: value('txtOriginPort_hfdId', '-1'), linea: '', linea1: value('txtLinea1'),
        linea2: value('txtLinea2'), idShipmentTrafico: value('hdnIdST'), ArrivalPOSDate: value('txtPOSArrivalDate'), IdShipperReferences: value('txtShipperReference') }));
    return false;
}
</script>
