<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchPort" %>
<%-- SupplyTrackSearchPort: search control of ports (PortBLL, SelectPort) by name; the logistic routes' origin, vias and destination --%>
<table id="tblGeneral" runat="server">
  <tr>
    <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
    <td id="tdValue1" runat="server">
      <asp:TextBox ID="txtReferenceNumber" runat="server" onchange="document.getElementById(this.id.replace(/txtReferenceNumber(_\d+)?$/, 'ValidateButton$1')).click()" />
      <asp:Button ID="ValidateButton" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="Validate_Postback" CausesValidation="false" />
      <input type="button" id="SearchButton" runat="server" value="..." />
      <asp:TextBox ID="hdnObjectId" runat="server" style="display:none" />
      <asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" style="display:none" CausesValidation="false" />
    </td>
  </tr>
  <tr id="trLOCODE" runat="server"><td id="tdLabel2" runat="server"></td><td id="tdValue2" runat="server"><asp:Label ID="lblLOCODE" runat="server" /></td></tr>
  <tr id="trCountry" runat="server"><td id="tdLabel3" runat="server"></td><td id="tdValue3" runat="server"><asp:Label ID="lblCountry" runat="server" /></td></tr>
  <tr id="trState" runat="server"><td id="tdLabel4" runat="server"></td><td id="tdValue4" runat="server"><asp:Label ID="lblState" runat="server" /></td></tr>
  <tr id="trCity" runat="server"><td id="tdLabel5" runat="server"></td><td id="tdValue5" runat="server"><asp:Label ID="lblCity" runat="server" /></td></tr>
</table>
