<%-- Filter of the target inventory: material, material group, production line, company location, storage location and quantity ranges. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.TargetInventoryFilter" %>
<table>
  <tr><td><asp:Label ID="lblMaterial" Text="<%$ Resources:SupplyTrack, Material %>" runat="server" /></td><td><asp:TextBox ID="txtMaterial" runat="server" /></td>
      <td><asp:Label ID="lblGroup" Text="<%$ Resources:SupplyTrack, MaterialType %>" runat="server" /></td>
      <td><asp:DropDownList ID="ddlTypeMaterial" runat="server" AppendDataBoundItems="true" DataTextField="Value" DataValueField="Key"><asp:ListItem Value="-1" Text="(-----)" /></asp:DropDownList></td></tr>
  <tr><td><asp:Label ID="lblProductionLine" Text="<%$ Resources:SupplyTrack, ProductionLine %>" runat="server" /></td>
      <td><asp:DropDownList ID="ddlProductionLine" runat="server" AppendDataBoundItems="true" DataTextField="Value" DataValueField="Key"><asp:ListItem Value="-1" Text="(-----)" /></asp:DropDownList></td>
      <td><asp:Label ID="lblCompanyLocation" Text="<%$ Resources:SupplyTrack, CompanyLocation %>" runat="server" /></td>
      <td><asp:DropDownList ID="ddlCompanyLocation" runat="server" AppendDataBoundItems="true" DataTextField="Value" DataValueField="Key"><asp:ListItem Value="-1" Text="(-----)" /></asp:DropDownList></td></tr>
  <tr><td><asp:Label ID="lblTargetQuantity" Text="<%$ Resources:SupplyTrack, TargetQuantityFrom %>" runat="server" /></td>
      <td><asp:TextBox ID="txtTargetQtyFrom" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TargetQuantityTo %>" /> <asp:TextBox ID="txtTargetQtyTo" runat="server" /></td>
      <td><asp:Label ID="lblStorageLocation" Text="<%$ Resources:SupplyTrack, StorageLocation %>" runat="server" /></td>
      <td><asp:DropDownList ID="ddlStorageLocation" runat="server" AppendDataBoundItems="true" DataTextField="StorageLocation" DataValueField="StorageLocation"><asp:ListItem Value="-1" Text="(-----)" /></asp:DropDownList></td></tr>
  <tr><td><asp:Label ID="lblQuantityUnrestricted" Text="<%$ Resources:SupplyTrack, UnrestrictedQuantity %>" runat="server" /></td>
      <td><asp:TextBox ID="txtQtyUnrFrom" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtQtyUnrTo" runat="server" /></td>
      <td><asp:Label ID="lblWithTargetQuantity" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithTargetQuantity %>" /> <asp:CheckBox ID="chkWithTargetQuantity" runat="server" /></td>
      <td><asp:Label ID="lblWithInventoryInfromation" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithInventoryInformation %>" /> <asp:CheckBox ID="chkWithInventoryInformation" runat="server" /></td></tr>
</table>
