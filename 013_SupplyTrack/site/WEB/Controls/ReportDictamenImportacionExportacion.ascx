<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportDictamenImportacionExportacion" %>
<%-- Report of the import / export pedimentos of a period for the customs opinion (dictamen) --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Label ID="LabelOperationType" runat="server" />
Operation type <asp:RadioButtonList ID="radioOperationType" runat="server">
  <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
</asp:RadioButtonList>
<asp:Label ID="lblPatent" runat="server" />
Patent <asp:TextBox ID="txtPatent" runat="server" />
<asp:Label ID="lblStartDate" runat="server" />
Start date <uc:DateTimePicker ID="dtpStartDate" runat="server" />
<asp:Label ID="lblEndDate" runat="server" />
End date <uc:DateTimePicker ID="dtpEndDate" runat="server" />
