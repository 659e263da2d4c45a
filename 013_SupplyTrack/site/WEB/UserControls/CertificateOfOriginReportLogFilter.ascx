<%-- Filter of the certificate of origin report log: file, part, DUNS, countries, certificate, its status and dates, valid registers. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.CertificateOfOriginReportLogFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<table>
  <tr><td><asp:Label ID="lblFileName" Text="<%$ Resources:SupplyTrack, FileName %>" runat="server" /></td><td><asp:TextBox ID="txtFileName" runat="server" /></td>
      <td><asp:Label ID="lblPartNum" Text="<%$ Resources:SupplyTrack, PartNumber %>" runat="server" /></td><td><asp:TextBox ID="txtPartNum" runat="server" /></td></tr>
  <tr><td><asp:Label ID="Label1" Text="<%$ Resources:SupplyTrack, StartDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="CalendarStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" /></td>
      <td><asp:Label ID="lblDUNSNumber" Text="<%$ Resources:SupplyTrack, DUNSNumber %>" runat="server" /></td><td><asp:TextBox ID="txtDUNSNumber" runat="server" /></td></tr>
  <tr><td><asp:Label ID="Label2" Text="<%$ Resources:SupplyTrack, EndDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="CalendarEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" /></td>
      <td><asp:Label ID="lblNAFTACountry" Text="<%$ Resources:SupplyTrack, NAFTACountry %>" runat="server" /></td><td><asp:DropDownList ID="ddlNAFTACountry" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblCertificateOfOrigin" Text="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" runat="server" /></td><td><asp:TextBox ID="txtCertificateOfOrigin" runat="server" /></td>
      <td><asp:Label ID="lblMfrCountry" Text="<%$ Resources:SupplyTrack, MfrCountry %>" runat="server" /></td><td><asp:DropDownList ID="ddlMfrCountry" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblCOStatus" Text="<%$ Resources:SupplyTrack, CertificateStatus %>" runat="server" /></td><td><asp:DropDownList ID="ddlCertificateStatus" runat="server" /></td>
      <td><asp:Label ID="lblEffectiveDateCO" Text="<%$ Resources:SupplyTrack, EffectiveDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtEffectiveDate" runat="server" /><dramcale:Calendar ID="CalEffectiveDate" runat="server" DatePickerMode="true" TextBoxId="txtEffectiveDate" /></td></tr>
  <tr><td><asp:Label ID="lblTerminationDateCO" Text="<%$ Resources:SupplyTrack, TerminationDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtTerminationDate" runat="server" /><dramcale:Calendar ID="CalTerminationDate" runat="server" DatePickerMode="true" TextBoxId="txtTerminationDate" /></td>
      <td><asp:Label ID="lblValidRegisters" Text="<%$ Resources:SupplyTrack, ValidRegisters %>" runat="server" /></td>
      <td><asp:RadioButtonList ID="rblValidRegister" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
            <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Valid %>" />
            <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Invalid %>" />
          </asp:RadioButtonList></td></tr>
</table>
