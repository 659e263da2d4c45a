<%-- The shipment's leg from the port of origin to the port of destination (SupplyTrack.WEB.Controls.ShipmentTraficoPOPD) on Pag_Shipment: destination port, dates, transport, transhipment, and its equipment (grdEquipmentPOPD) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoPOPD" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="VisorImagenes" Src="~/WEB/UserControls/VisorImagenes.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:UpdatePanel ID="updPOPD" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdShipmentTrafico" runat="server" />
    <asp:Label ID="lblDestinationPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationPort %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtDestinationPort" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblETA" runat="server" />
    ETA <asp:TextBox ID="txtETA" runat="server" />
    <dramcale:Calendar ID="calETA" runat="server" DatePickerMode="true" TextBoxId="txtETA" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeETA" runat="server" TargetControlID="txtETA" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevETA" runat="server" ValidationGroup="POPD" ControlExtender="meeETA" ControlToValidate="txtETA" Text="*" />
    <asp:Label ID="lblDateArrivalPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateArrivalPort %>" /> <asp:TextBox ID="txtDateArrivalPort" runat="server" />
    <dramcale:Calendar ID="calDateArrivalPort" runat="server" DatePickerMode="true" TextBoxId="txtDateArrivalPort" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDateArrivalPort" runat="server" TargetControlID="txtDateArrivalPort" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevDateArrivalPort" runat="server" ValidationGroup="POPD" ControlExtender="meeDateArrivalPort" ControlToValidate="txtDateArrivalPort" Text="*" />
    <asp:Label ID="lblETAPreAlert" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ETAPreAlert %>" /> <asp:TextBox ID="txtETAPreAlert" runat="server" />
    <dramcale:Calendar ID="calETAPreAlert" runat="server" DatePickerMode="true" TextBoxId="txtETAPreAlert" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeETAPreAlert" runat="server" TargetControlID="txtETAPreAlert" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevETAPreAlert" runat="server" ValidationGroup="POPD" ControlExtender="meeETAPreAlert" ControlToValidate="txtETAPreAlert" Text="*" />
    <input type="button" id="btnImagenPreAlert" value="<%$ Resources:SupplyTrack, PreAlertImage %>" runat="server" />
    <asp:Label ID="lblTransportType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:Label ID="lblTranshipmentPOPD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transhipment %>" /> <asp:RadioButtonList ID="rblTranshipmentPOPD" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="rblTranshipmentPOPDstatus" runat="server" />
    <table><tr id="trTransbordo2" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDepartureDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDate %>" /> <asp:TextBox ID="txtDepartureDate" runat="server" />
    <dramcale:Calendar ID="calDepartureDate" runat="server" DatePickerMode="true" TextBoxId="txtDepartureDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDepartureDate" runat="server" TargetControlID="txtDepartureDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevDepartureDate" runat="server" ValidationGroup="POPD" ControlExtender="meeDepartureDate" ControlToValidate="txtDepartureDate" Text="*" />
    <asp:Label ID="lblLinea1POPD" runat="server" />
    <asp:TextBox ID="txtLinea1POPD" runat="server" />
    <asp:HiddenField ID="HFLinea1" runat="server" />
    <asp:HiddenField ID="HFLinea2" runat="server" />
    <asp:HiddenField ID="HFDDLDefault" runat="server" />
    <table><tr id="trTransbordo" runat="server"><td></td></tr></table>
    <table><tr><td id="tdTransbordo" runat="server"></td></tr></table>
    <asp:Label ID="lblTransbordo" runat="server" />
    <table><tr><td id="tdTransbordo2" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transhipment %>" /> <asp:RadioButtonList ID="rblTransbordoPOPD" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Selected="True" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <table><tr><td id="tdTransbordo3" runat="server"></td></tr></table>
    <asp:Label ID="lblLinea2POPD" runat="server" />
    <asp:TextBox ID="txtLinea2POPD" runat="server" />
    <asp:Label ID="lblErrorPOPD" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="POPD" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnUpdatelbls" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdatelbls_OnClick" />
    <asp:Label ID="lblSubTitlePOPD" runat="server" />
    <table><tr id="trImageViewer" runat="server"><td></td></tr></table>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updVisorPOPD" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:PlaceHolder ID="PlaceHolderPOPD" runat="server" />
    <uc:VisorImagenes ID="ImageViewerPOPD" runat="server" />
    <input type="button" id="btnImage" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:HiddenField ID="hdnIdSTEPOPD" runat="server" />
    <asp:HiddenField ID="hdnIdSEDeletePOPD" runat="server" />
    <table><tr id="trEquipment" runat="server"><td></td></tr></table>
    <asp:Label ID="lblCargoTypePOPD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="ddlCargoTypePOPD" runat="server" />
    <asp:Label ID="lblEquipmentTypePOPD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEquipmentTypePOPD" runat="server" OnSelect="ddlEquipmentTypePOPD_OnSelectedIndexChanged" WebServiceType="Equipment" />
    <asp:Label ID="lblEquipmentNumberPOPD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtEquipmentNumberPOPD" runat="server" />
    <asp:RequiredFieldValidator ID="rfvTxtEquipmentNumberPOPD" runat="server" ValidationGroup="EquipmentPOPD" ControlToValidate="txtEquipmentNumberPOPD" Text="*" />
    <asp:Label ID="lblBoxTypePOPD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BoxType %>" /> <asp:DropDownList ID="ddlBoxTypePOPD" runat="server" />
    <asp:Label ID="lblErrorEquipmentPOPD" runat="server" />
    <table id="tblApplyEquipment" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnApplyEquipmentPOPD" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="EquipmentPOPD" OnClick="btnApplyEquipmentPOPD_OnClick" />
    <div id="br1" runat="server"></div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updEquiposPOPD" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdEquipmentPOPD" runat="server" AutoGenerateColumns="false" DataKeyNames="IdShipmentEquipment" OnRowCommand="grdEquipmentPOPD_RowCommand" OnRowDataBound="grdEquipmentPOPD_RowDataBound">
        <Columns>
            <asp:ButtonField CommandName="Select" Text="&raquo;" HeaderText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><input type="button" id="btnDeleteEquipmentPOPD" value="<%$ Resources:SupplyTrack, DeleteEquipment %>" runat="server" onclick='<%# "document.getElementById(\"" + hdnIdSEDeletePOPD.ClientID + "\").value=\"" + Eval("IdShipmentEquipment") + "\";dlgEliminarEquipmentPOPD.Open();" %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundField DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="CargoType" HeaderText="<%$ Resources:SupplyTrack, CargoType %>" />
            <asp:BoundField DataField="BoxType" HeaderText="<%$ Resources:SupplyTrack, BoxType %>" />
        </Columns>
    </asp:GridView>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnApply" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnApplyEquipmentPOPD" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnContinueEliminarEquipmentPOPD" EventName="Click" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <dramwind:Dialog ID="dlgEliminarEquipmentPOPD" runat="server">
        <input type="button" id="btnCancelEliminarEquipmentPOPD" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" onclick="dlgEliminarEquipmentPOPD.Close();" />
        <asp:Button ID="btnContinueEliminarEquipmentPOPD" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueEliminarEquipmentPOPD_Click" />
    </dramwind:Dialog>
</ContentTemplate></asp:UpdatePanel>
