<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportInventoryAdjustment" %>
<%-- Inventory adjustments report (Reportes page): type, part, reference, class and date range --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Label ID="lblAdjustmentType" runat="server" />
Box adjustment type <asp:TextBox ID="TextBoxAdjustmentType" runat="server" />
<asp:Label ID="lblPart" runat="server" />
Id part <uc:SupplyTrackAutocompleteAdd ID="txtIdPart" runat="server" WebServiceType="Part" />
<asp:Label ID="LblReferencia" runat="server" />
Box reference <asp:TextBox ID="TextBoxReference" runat="server" />
<asp:Label ID="LblClass" runat="server" />
Box class <asp:TextBox ID="TextBoxClass" runat="server" />
Date i <uc:DateTimePicker ID="DateI" runat="server" />
Date f <uc:DateTimePicker ID="DateF" runat="server" />
<asp:Label ID="lblErrorMessage" runat="server" />
