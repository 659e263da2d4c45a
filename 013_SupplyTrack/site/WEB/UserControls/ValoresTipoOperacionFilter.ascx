<%-- Filter of the values by operation type report: operation type (import / export) and a date range, written in the user's
     culture as OperacionesSinBOM reads it (ValoresTipoOperacion, which reads MM/dd/yyyy, has ValoresTipoOperacionFilterMMdd.ascx). --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ValoresTipoOperacionFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<table>
  <tr><td><asp:Label ID="lblOperationType" Text="<%$ Resources:SupplyTrack, OperationType %>" runat="server" /></td><td><asp:DropDownList ID="ddlOperationType" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblStartDate" Text="<%$ Resources:SupplyTrack, StartDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="dteStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" /></td></tr>
  <tr><td><asp:Label ID="lblEndDate" Text="<%$ Resources:SupplyTrack, EndDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="dteEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" /></td></tr>
</table>
