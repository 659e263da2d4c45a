<%-- Filter of the HTS configuration report log (HTSConfigReportLog, ScheduleReport): file, part, descriptions, HTS codes, dates and valid registers. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.HTSConfigReportLogFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<table>
  <tr>
    <td><asp:Label ID="lblFile" Text="<%$ Resources:SupplyTrack, FileName %>" runat="server" /></td><td><asp:TextBox ID="txtFileName" runat="server" /></td>
    <td><asp:Label ID="lblPartNumber" Text="<%$ Resources:SupplyTrack, PartNumber %>" runat="server" /></td><td><asp:TextBox ID="txtPartNumber" runat="server" /></td>
  </tr>
  <tr>
    <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /></td><td><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="CalendarStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" /></td>
    <td><asp:Label ID="lblPartDescriptionSpa" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" runat="server" /></td><td><asp:TextBox ID="txtPartDescriptionSpa" runat="server" /></td>
  </tr>
  <tr>
    <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /></td><td><asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="CalendarEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" /></td>
    <td><asp:Label ID="lblPartDescriptionEng" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" runat="server" /></td><td><asp:TextBox ID="txtPartDescriptionEng" runat="server" /></td>
  </tr>
  <tr>
    <td><asp:Label ID="lblUnitOfMeasurement" Text="<%$ Resources:SupplyTrack, UnitOfMeasurement %>" runat="server" /></td><td><asp:TextBox ID="txtUnitOfMeasurement" runat="server" /></td>
    <td><asp:Label ID="lblUSHTSCode" Text="<%$ Resources:SupplyTrack, USHTSCode %>" runat="server" /></td><td><asp:TextBox ID="txtUSHTSCode" runat="server" /></td>
  </tr>
  <tr>
    <td><asp:Label ID="lblMXHTSCodeImp" Text="<%$ Resources:SupplyTrack, MXHTSCodeImp %>" runat="server" /></td><td><asp:TextBox ID="txtMXHTSCodeImp" runat="server" /></td>
    <td><asp:Label ID="lblMXHTSCodeExp" Text="<%$ Resources:SupplyTrack, MXHTSCodeExp %>" runat="server" /></td><td><asp:TextBox ID="txtMXHTSCodeExp" runat="server" /></td>
  </tr>
  <tr>
    <td><asp:Label ID="lblCanHTSCode" Text="<%$ Resources:SupplyTrack, CanHTSCode %>" runat="server" /></td><td><asp:TextBox ID="txtCanHTSCode" runat="server" /></td>
    <td><asp:Label ID="lblValidRegisters" Text="<%$ Resources:SupplyTrack, ValidRegisters %>" runat="server" /></td>
    <td><asp:RadioButtonList ID="rblValidRegister" runat="server" RepeatDirection="Horizontal">
          <asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
          <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Valid %>" />
          <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Invalid %>" />
        </asp:RadioButtonList></td>
  </tr>
</table>
