<%-- Filter of the pre-discharge audit: a date range and the company (one of the user's entities) or an RFC. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.AuditoriaPreDescargaFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<table>
  <tr><td><asp:Label ID="lblStartDate" Text="<%$ Resources:SupplyTrack, StartDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="dteStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" /></td>
      <td><asp:Label ID="lblEndDate" Text="<%$ Resources:SupplyTrack, EndDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="dteEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" /></td></tr>
  <tr><td><asp:RadioButton ID="rdbCompany" runat="server" GroupName="CompanyOrRFC" Checked="true" AutoPostBack="true" OnCheckedChanged="OnCheckedChanged_rdbCompany" /><asp:Label ID="lblCompany" runat="server" /></td>
      <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" /></td>
      <td><asp:RadioButton ID="rdbRFC" runat="server" GroupName="CompanyOrRFC" AutoPostBack="true" OnCheckedChanged="OnCheckedChanged_rdbRFC" /><asp:Label ID="lblRFC" runat="server" /></td>
      <td></td></tr>
</table>
