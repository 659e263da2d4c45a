<%-- Filter of the volumetric report: year, patent, transport type, paid pedimentos, aduana and invoices with or without pedimento. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReporteVolumetricoFilter" %>
<table>
  <tr><td>Year <asp:DropDownList ID="ddlYear" runat="server" /></td>
      <td>Patent <asp:DropDownList ID="ddlPatent" runat="server" /></td>
      <td>Transport type <asp:DropDownList ID="ddlTransportType" runat="server" /></td></tr>
  <tr><td colspan="3"><asp:RadioButton ID="rbPedPagados" runat="server" GroupName="PedPagados" />
      <asp:RadioButton ID="rbPedNoPagados" runat="server" GroupName="PedPagados" />
      <asp:RadioButton ID="rbPedBoth" runat="server" GroupName="PedPagados" /></td></tr>
  <tr><td>Aduana <asp:DropDownList ID="ddlAduana" runat="server" /></td>
      <td colspan="2"><asp:RadioButton ID="rbFacturasConPed" runat="server" GroupName="FacturasPed" />
      <asp:RadioButton ID="rbFacturasSinPed" runat="server" GroupName="FacturasPed" />
      <asp:RadioButton ID="rbFacturasBoth" runat="server" GroupName="FacturasPed" /></td></tr>
</table>
