<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackFilterControl" %>
<%-- SupplyTrackFilterControl: a filter on one field (Field): the operators of ../Resources/XmlFilter.xml and the typed value give Condition --%>
<table>
  <tr>
    <td id="tdLabelFilter" runat="server"><asp:Label ID="LabelFilter" runat="server" /></td>
    <td id="tdDropDownListFilter" runat="server"><asp:DropDownList ID="DropDownListFilter" runat="server" /></td>
    <td id="tdTextFilter" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Filter %>" /> <asp:TextBox ID="TextFilter" runat="server" /><asp:HiddenField ID="hdnFieldFilter" runat="server" /></td>
  </tr>
</table>
