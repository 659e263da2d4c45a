<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddYMSReception" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%-- Pag_AddYMSReception (module 17): a yard reception at a yard location (IdLocation): driver, receiver, guard house,
     the transports that came in (grdTransportYMS) and the equipments received (grdEquipmentReceive). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddYMSReception" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnPendingEquipments" runat="server" />
    <asp:Label ID="lblExceptions" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="IdLocation" runat="server" />
    <asp:HiddenField ID="IdReception" runat="server" />
    <asp:HiddenField ID="ReceivedWMS" runat="server" />
    <asp:HiddenField ID="ClosedYMS" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnConsult" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="btnConsult_Click" CausesValidation="false" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:TextBox ID="txtUbicacion" runat="server" />
    <asp:Button ID="btnValUbicacion" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacion_Click" />
    <input type="button" id="btnUbicacionEmb" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="stOpenWindow('../../Formas/ConsultarUbicaciones.aspx?SearchYMSLocations=true&amp;Funcion=getIdYMSLocation', 800, 500)" />
    <asp:HiddenField ID="hdnIdUbicacion" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblEntity" runat="server" />
    <asp:Label ID="lblEntityData" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lblTypeData" runat="server" />
    <asp:Label ID="lblAdress" runat="server" />
    <asp:Label ID="lblAdressData" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityData" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateData" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryData" runat="server" />
    <asp:Label ID="lblIdYMSReception" runat="server" />
    <asp:Label ID="lblIdYMSReceptionData" runat="server" />
    <asp:Label ID="lblComments" runat="server" />
    <div id="divComments" runat="server"></div>
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:Label ID="lblCurrentDate" runat="server" />
    <asp:TextBox ID="txtCurrentDate" runat="server" />
    <asp:HiddenField ID="hfInitialTime" runat="server" />
    <asp:HiddenField ID="hfTimeLimit" runat="server" />
    <asp:Label ID="lblReceived" runat="server" />
    <asp:TextBox ID="txtReceivedData" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorReceiver" runat="server" ControlToValidate="txtReceivedData" />
    <asp:Label ID="lblGuardHouse" runat="server" />
    <webc:DropDownListEx ID="cmbGuardHouse" runat="server" />
    <asp:RequiredFieldValidator ID="rfvGuardHouse" runat="server" ControlToValidate="cmbGuardHouse" InitialValue="-1" />
    <asp:Label ID="lblSend" runat="server" />
    <asp:TextBox ID="txtSend" runat="server" />
    <asp:Label ID="lblDriverName" runat="server" />
    <asp:TextBox ID="txtDriverName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvDriverName" runat="server" ControlToValidate="txtDriverName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <uc:SupplyTrackTimeZoneControl ID="tzcDate" runat="server" />
    <asp:Label ID="lblCondition" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GoodCondition %>" /> <input type="radio" id="rdbGood" name="Condition" runat="server" checked="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BadCondition %>" /> <input type="radio" id="rdbBad" name="Condition" runat="server" />
    <table><tr id="trEquipmentYMS" runat="server"><td></td></tr></table>
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblEquipmentYMS" runat="server" />
    <asp:UpdatePanel ID="upInOutYMS" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdTransportYMS" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdTransportYMS_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ID %>"><ItemTemplate><asp:Label ID="lblIdYMSInOut" runat="server" Text='<%# Eval("IdYMSInOut") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlTypeTransport" runat="server" DataTextField="Description" DataValueField="IdEquipment" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="" /></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportIdentifier %>" /> <asp:TextBox ID="txtTransportIdentifier" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportLoaded %>" /> <asp:CheckBox ID="chkTransportLoaded" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportOut %>" /> <asp:CheckBox ID="chkTransportOut" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblDateOutTransport" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkDeleteTransport" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnAddTransport" runat="server" OnClick="btnAddTransport_Click" />
    <asp:Button ID="btnDeleteBeforeReception" runat="server" OnClick="btnDeleteBeforeReception_Click" />
    <asp:Button ID="btnDeleteTransport" runat="server" OnClick="btnDeleteTransport_Click" />
    <asp:Button ID="btnApplyEquipmentOut" runat="server" OnClick="btnApplyEquipmentOut_Click" />
    <table><tr id="trBtnSearchEquipments" runat="server"><td></td></tr></table>
    <asp:Button ID="btnValidateAddEquipment" CausesValidation="false" runat="server" OnClick="btnValidateAddEquipment_Click" style="display:none" />
    <input type="button" id="btnSearchEquipments" runat="server" />
    <table><tr id="trReceiveWithoutPackingList" runat="server"><td></td></tr></table>
    <asp:Button ID="btnReceiveWithoutPackingList" Text="<%$ Resources:SupplyTrack, ReceiveWithoutPackingList %>" runat="server" OnClick="btnReceiveWithoutPackingList_OnClick" />
    <table><tr id="trEquipmentReceived" runat="server"><td></td></tr></table>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblEquipmentReceived" runat="server" />
    <asp:GridView ID="grdEquipmentReceive" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdEquipmentReceive_RowDataBound" OnDataBound="grdEquipmentReceive_DataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ID %>"><ItemTemplate><asp:Label ID="lblIdYMSReceptionDetail" runat="server" Text='<%# Eval("IdYMSReceptionDetail") %>' /><asp:Label ID="lblIdPackingList" runat="server" Text='<%# Eval("IdPackingList") %>' /><asp:Label ID="lblIdBLMaster" runat="server" Text='<%# Eval("IdBLMaster") %>' /><asp:HiddenField ID="hdnValid" runat="server" /><div id="divLink" runat="server"></div><asp:Label ID="lblPending" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><uc:ManualException ID="exception" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="TransportType" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <asp:BoundField DataField="TransportSupplier" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
        <asp:BoundField DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" />
        <asp:BoundField DataField="BlMaster" HeaderText="<%$ Resources:SupplyTrack, BLMaster %>" />
        <asp:BoundField DataField="ETA" HeaderText="<%$ Resources:SupplyTrack, ETA %>" />
        <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
        <asp:BoundField DataField="EquipmentDescription" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Brand %>"><ItemTemplate><table><tr id="trLblBrand" runat="server"><td></td></tr><tr id="trTxtBrand" runat="server"><td><asp:TextBox ID="txtBrand" runat="server" Text='<%# Eval("Brand") %>' /></td></tr></table></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>"><ItemTemplate><table><tr id="trLblSerialNumber" runat="server"><td></td></tr><tr id="trTxtSerialNumber" runat="server"><td><asp:TextBox ID="txtSerialNumber" runat="server" Text='<%# Eval("SerialNumber") %>' /></td></tr></table></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkReceived" runat="server" AutoPostBack="true" OnCheckedChanged="chkReceived_CheckedChanged" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><HeaderTemplate><table><tr id="trDdlYMSLocation" runat="server"><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSLocationForAll %>" /> <asp:DropDownList ID="ddlYMSLocationAll" runat="server" DataTextField="Code" DataValueField="IdYMSLocation" /></td></tr></table></HeaderTemplate><ItemTemplate><table><tr id="trLblYMSLocation" runat="server"><td></td></tr><tr id="trDdlYMSLocation" runat="server"><td><webc:DropDownListEx ID="ddlYMSLocation" runat="server" /><asp:RequiredFieldValidator ID="rfvYMSLocation" runat="server" ControlToValidate="ddlYMSLocation" Text="*" /><asp:CompareValidator ID="cmvYMSLocation" runat="server" ControlToValidate="ddlYMSLocation" ValueToCompare="-1" Operator="NotEqual" /></td></tr></table></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkDelete" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnCloseYMS" runat="server" OnClick="btnCloseYMS_Click" />
    <asp:Button ID="btnReceiveInWMS" runat="server" OnClick="btnReceiveInWMS_Click" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <asp:Button ID="btnHidden" runat="server" OnClick="btnHidden_Click" style="display:none" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function TimeLimitCheck() {
    var limit = stControl('hfTimeLimit').value, initial = stControl('hfInitialTime').value;
    if (initial > limit) stControl('lblExceptions').innerHTML = limit;
}
</script>
</asp:Content>
