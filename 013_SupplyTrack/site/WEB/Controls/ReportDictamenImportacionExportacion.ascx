<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportDictamenImportacionExportacion" %>
<%-- Report of the import / export pedimentos of a period for the customs opinion (dictamen) --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Label ID="LabelOperationType" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="radioOperationType" runat="server">
  <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
</asp:RadioButtonList>
<asp:Label ID="lblPatent" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatent" runat="server" />
<asp:Label ID="lblStartDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <uc:DateTimePicker ID="dtpStartDate" runat="server" />
<asp:Label ID="lblEndDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <uc:DateTimePicker ID="dtpEndDate" runat="server" />
