<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchPatentXEntity" %>
<%-- SupplyTrackSearchPatentXEntity: search control of customs broker / agent patents by number (PatentXEntityBLL.Select / SelectNumAgenteAduanal); Pop_SearchPatentXEntity picks one --%>
<table id="tblGeneral" runat="server">
  <tr>
    <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
    <td id="tdValue1" runat="server">
      <asp:TextBox ID="txtReferenceNumber" runat="server" onchange="document.getElementById(this.id.replace(/txtReferenceNumber$/, 'ValidateButton')).click()" />
      <asp:Button ID="ValidateButton" runat="server" OnClick="Validate_Postback" />
      <input type="button" id="SearchButton" runat="server" value="..." />
      <asp:TextBox ID="hdnObjectId" runat="server" style="display:none" />
      <asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" style="display:none" />
    </td>
  </tr>
  <tr id="trName" runat="server">
    <td id="tdLabel2" runat="server"></td>
    <td id="tdValue2" runat="server"><asp:Label ID="lblName" runat="server" /></td>
  </tr>
  <tr id="trType" runat="server">
    <td id="tdLabel4" runat="server"></td>
    <td id="tdValue4" runat="server"><asp:Label ID="lblType" runat="server" /></td>
  </tr>
  <tr id="trCountry" runat="server">
    <td id="tdLabel8" runat="server"></td>
    <td id="tdValue8" runat="server"><asp:Label ID="lblCountry" runat="server" /></td>
  </tr>
</table>
