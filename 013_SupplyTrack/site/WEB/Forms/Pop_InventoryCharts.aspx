<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_InventoryCharts" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pop_InventoryCharts (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <div id="h1" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblSupplierCustomerText" runat="server" />
    <asp:Label ID="lblSupplierCustomerData" runat="server" />
    <asp:Label ID="lblPartModelText" runat="server" />
    <asp:Label ID="lblPartModelData" runat="server" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:UpdatePanel ID="udpFilterParameters" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="txtInitialDate" ControlExtender="meeInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditValidator ID="mevEndDate" runat="server" ControlToValidate="txtEndDate" ControlExtender="meeEndDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialTime %>" /> <asp:TextBox ID="txtInitialTime" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialTime" runat="server" TargetControlID="txtInitialTime" Mask="99:99" MaskType="Time" />
    <ajax:MaskedEditValidator ID="mevInitialTime" runat="server" ControlToValidate="txtInitialTime" ControlExtender="meeInitialTime" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndTime %>" /> <asp:TextBox ID="txtEndTime" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndTime" runat="server" TargetControlID="txtEndTime" Mask="99:99" MaskType="Time" />
    <ajax:MaskedEditValidator ID="mevEndTime" runat="server" ControlToValidate="txtEndTime" ControlExtender="meeEndTime" Text="*" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_Click" />
    <asp:UpdatePanel ID="udpChartType" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ChartType %>" /> <asp:RadioButtonList ID="rblChartType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblChartType_SelectedIndexChanged"><asp:ListItem Value="InventoryBehavior" Text="<%$ Resources:SupplyTrack, InventoryBehavior %>" Selected="True" /><asp:ListItem Value="ReleaseInventory" Text="<%$ Resources:SupplyTrack, Release %>" Enabled="false" /></asp:RadioButtonList>
    <asp:UpdatePanel ID="udpChart" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dundcharwebc:Chart ID="crtInventoryBehavior" runat="server" OnPrePaint="crtInventoryBehavior_PrePaint" />
    <asp:Panel ID="pnlReleaseChart" runat="server" />
    <dundcharwebc:Chart ID="crtReleaseInventoryLevels" runat="server" OnPrePaint="crtReleaseInventoryLevels_PrePaint" />
    <asp:GridView ID="grdReleaseFirstEvents" runat="server" AutoGenerateColumns="false" Caption="<%$ Resources:SupplyTrack, ReleaseOrderFirmEvents %>"><Columns><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataFormatString="{0:N3}" /><asp:BoundField DataField="Accumulated" HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" DataFormatString="{0:N3}" /></Columns></asp:GridView>
    <asp:GridView ID="grdReleaseForecastEvents" runat="server" AutoGenerateColumns="false" Caption="<%$ Resources:SupplyTrack, ReleaseOrderForecastEvents %>"><Columns><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataFormatString="{0:N3}" /><asp:BoundField DataField="Accumulated" HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" DataFormatString="{0:N3}" /></Columns></asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function setTime(id, culture, required) {
    var box = document.getElementById(id);
    if (box.value.indexOf('_') > -1 || box.value == '') box.value = required ? '00:00' : box.value.replace(/_/g, '0');
}
function changeOboutCalendarSelectedDateAndTime(value, calendar, format, timeId) {
    changeOboutCalendarSelectedDate(value, calendar, format);
    setTime(timeId, '', false);
}
</script>
</asp:Content>
