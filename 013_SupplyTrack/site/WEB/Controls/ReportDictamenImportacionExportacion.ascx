<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportDictamenImportacionExportacion" %>
<%-- Report of the import / export pedimentos of a period for the customs opinion (dictamen) --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Label ID="LabelOperationType" runat="server" />
<asp:RadioButtonList ID="radioOperationType" runat="server">
  <asp:ListItem Value="1" Selected="True" />
  <asp:ListItem Value="2" />
</asp:RadioButtonList>
<asp:Label ID="lblPatent" runat="server" />
<asp:TextBox ID="txtPatent" runat="server" />
<asp:Label ID="lblStartDate" runat="server" />
<uc:DateTimePicker ID="dtpStartDate" runat="server" />
<asp:Label ID="lblEndDate" runat="server" />
<uc:DateTimePicker ID="dtpEndDate" runat="server" />
