<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackGridViewPager" %>
<%-- SupplyTrackGridViewPager: the page size (PageSize values, -1 all) of the grids GridViewIDs names --%>
<table>
  <tr>
    <td id="tdLabel" runat="server"><asp:Label ID="lblPageSize" Text="<%$ Resources:SupplyTrack, PageSize %>" runat="server" /></td>
    <td id="tdComboBox" runat="server"><asp:DropDownList ID="cmbPageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPageSize_SelectedIndexChanged" /></td>
  </tr>
</table>
