<%-- Filter of the certificate of origin report log: file, part, DUNS, countries, certificate, its status and dates, valid registers. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.CertificateOfOriginReportLogFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<table>
  <tr><td><asp:Label ID="lblFileName" runat="server" /></td><td><asp:TextBox ID="txtFileName" runat="server" /></td>
      <td><asp:Label ID="lblPartNum" runat="server" /></td><td><asp:TextBox ID="txtPartNum" runat="server" /></td></tr>
  <tr><td><asp:Label ID="Label1" runat="server" /></td>
      <td><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="CalendarStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="dd/MM/yyyy" /></td>
      <td><asp:Label ID="lblDUNSNumber" runat="server" /></td><td><asp:TextBox ID="txtDUNSNumber" runat="server" /></td></tr>
  <tr><td><asp:Label ID="Label2" runat="server" /></td>
      <td><asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="CalendarEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="dd/MM/yyyy" /></td>
      <td><asp:Label ID="lblNAFTACountry" runat="server" /></td><td><asp:DropDownList ID="ddlNAFTACountry" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblCertificateOfOrigin" runat="server" /></td><td><asp:TextBox ID="txtCertificateOfOrigin" runat="server" /></td>
      <td><asp:Label ID="lblMfrCountry" runat="server" /></td><td><asp:DropDownList ID="ddlMfrCountry" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblCOStatus" runat="server" /></td><td><asp:DropDownList ID="ddlCertificateStatus" runat="server" /></td>
      <td><asp:Label ID="lblEffectiveDateCO" runat="server" /></td>
      <td><asp:TextBox ID="txtEffectiveDate" runat="server" /><dramcale:Calendar ID="CalEffectiveDate" runat="server" DatePickerMode="true" TextBoxId="txtEffectiveDate" DateFormat="dd/MM/yyyy" /></td></tr>
  <tr><td><asp:Label ID="lblTerminationDateCO" runat="server" /></td>
      <td><asp:TextBox ID="txtTerminationDate" runat="server" /><dramcale:Calendar ID="CalTerminationDate" runat="server" DatePickerMode="true" TextBoxId="txtTerminationDate" DateFormat="dd/MM/yyyy" /></td>
      <td><asp:Label ID="lblValidRegisters" runat="server" /></td>
      <td><asp:RadioButtonList ID="rblValidRegister" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="-1" Selected="True" />
            <asp:ListItem Value="1" />
            <asp:ListItem Value="0" />
          </asp:RadioButtonList></td></tr>
</table>
