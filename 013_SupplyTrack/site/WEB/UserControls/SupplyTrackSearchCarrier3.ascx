<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchCarrier3" %>
<%-- SupplyTrackSearchCarrier3: search control of air / sea carriers (Session["TTransporte"] AIR or SEA) by short name
     (Carrier3BLL.Select), with the carrier's ships (ShipBLL) or flight number; Pop_SearchCarrier3 picks one, Pop_AddCarrier3 adds one --%>
<table id="tblGeneral" runat="server">
  <tr>
    <td><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
    <td id="tdValue1" runat="server">
      <asp:TextBox ID="txtReferenceNumber" runat="server" onchange="document.getElementById(this.id.replace(/txtReferenceNumber$/, 'ValidateButton')).click()" />
      <asp:Button ID="ValidateButton" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="Validate_Postback" />
      <input type="button" id="SearchButton" runat="server" value="..." />
      <asp:Button ID="AddCarrier" Text="<%$ Resources:SupplyTrack, AddCarrier %>" runat="server" />
      <asp:TextBox ID="hdnObjectId" runat="server" style="display:none" />
      <asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" style="display:none" />
    </td>
  </tr>
  <tr id="trNombreCarrier" runat="server">
    <td id="tdLabel2" runat="server"></td>
    <td id="tdValue2" runat="server"><asp:Label ID="lblNameCarrier" runat="server" /></td>
  </tr>
  <tr id="trUrlPage" runat="server">
    <td id="tdLabel3" runat="server"></td>
    <td id="tdValue3" runat="server"><asp:Label ID="lblUrlPage" runat="server" /></td>
  </tr>
  <tr id="trTransportationModel" runat="server">
    <td><asp:Label ID="Label1" runat="server" /></td>
    <td id="tdValue5" runat="server">
      <asp:DropDownList ID="DropDownList1" runat="server" Visible="false" />
      <asp:TextBox ID="TextBox1" runat="server" Visible="false" />
    </td>
  </tr>
</table>
<script type="text/javascript">
function txtChange() {
    var prefix = event.target.id.substring(0, event.target.id.length - 'txtReferenceNumber'.length);
    document.getElementById(prefix + 'hdnObjectId').value = '';
    document.getElementById(prefix + 'lblNameCarrier').innerHTML = '';
}
</script>
