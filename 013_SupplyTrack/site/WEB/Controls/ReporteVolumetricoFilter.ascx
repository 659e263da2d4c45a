<%-- Filter of the volumetric report: year, patent, transport type, paid pedimentos, aduana and invoices with or without pedimento. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReporteVolumetricoFilter" %>
<table>
  <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:DropDownList ID="ddlYear" runat="server" /></td>
      <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:DropDownList ID="ddlPatent" runat="server" /></td>
      <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" /></td></tr>
  <tr><td colspan="3"><asp:RadioButton ID="rbPedPagados" runat="server" GroupName="PedPagados" />
      <asp:RadioButton ID="rbPedNoPagados" runat="server" GroupName="PedPagados" />
      <asp:RadioButton ID="rbPedBoth" runat="server" GroupName="PedPagados" /></td></tr>
  <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:DropDownList ID="ddlAduana" runat="server" /></td>
      <td colspan="2"><asp:RadioButton ID="rbFacturasConPed" runat="server" GroupName="FacturasPed" />
      <asp:RadioButton ID="rbFacturasSinPed" runat="server" GroupName="FacturasPed" />
      <asp:RadioButton ID="rbFacturasBoth" runat="server" GroupName="FacturasPed" /></td></tr>
</table>
