<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportInventoryAdjustment" %>
<%-- Inventory adjustments report (Reportes page): type, part, reference, class and date range --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Label ID="lblAdjustmentType" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdjustmentType %>" /> <asp:TextBox ID="TextBoxAdjustmentType" runat="server" />
<asp:Label ID="lblPart" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdPart" runat="server" WebServiceType="Part" />
<asp:Label ID="LblReferencia" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" /> <asp:TextBox ID="TextBoxReference" runat="server" />
<asp:Label ID="LblClass" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Class %>" /> <asp:TextBox ID="TextBoxClass" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateStart %>" /> <uc:DateTimePicker ID="DateI" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateEnd %>" /> <uc:DateTimePicker ID="DateF" runat="server" />
<asp:Label ID="lblErrorMessage" runat="server" />
