<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportInventoryAdjustment" %>
<%-- Inventory adjustments report (Reportes page): type, part, reference, class and date range --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Label ID="lblAdjustmentType" runat="server" />
<asp:TextBox ID="TextBoxAdjustmentType" runat="server" />
<asp:Label ID="lblPart" runat="server" />
<uc:SupplyTrackAutocompleteAdd ID="txtIdPart" runat="server" WebServiceType="Part" />
<asp:Label ID="LblReferencia" runat="server" />
<asp:TextBox ID="TextBoxReference" runat="server" />
<asp:Label ID="LblClass" runat="server" />
<asp:TextBox ID="TextBoxClass" runat="server" />
<uc:DateTimePicker ID="DateI" runat="server" />
<uc:DateTimePicker ID="DateF" runat="server" />
<asp:Label ID="lblErrorMessage" runat="server" />
