<%-- The values by operation type filter as ValoresTipoOperacion reads it: its page parses the dates as MM/dd/yyyy in every
     culture but en-US (and en-US reads that too), so its calendars write MM/dd/yyyy; OperacionesSinBOM, which parses the same
     filter's dates in the user's culture, keeps ValoresTipoOperacionFilter.ascx. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ValoresTipoOperacionFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<table>
  <tr><td><asp:Label ID="lblOperationType" Text="<%$ Resources:SupplyTrack, OperationType %>" runat="server" /></td><td><asp:DropDownList ID="ddlOperationType" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblStartDate" Text="<%$ Resources:SupplyTrack, StartDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="dteStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="MM/dd/yyyy" /></td></tr>
  <tr><td><asp:Label ID="lblEndDate" Text="<%$ Resources:SupplyTrack, EndDate %>" runat="server" /></td>
      <td><asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="dteEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="MM/dd/yyyy" /></td></tr>
</table>
