<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchMaxMinEvent" %>
<%-- SupplyTrackSearchMaxMinEvent: search control of max/min events by id (MaxMinEventBLL.SelectCtrlMaxMinEvent); Pop_SearchMaxMinEvent picks one --%>
<table id="tblGeneral" runat="server">
  <tr>
    <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
    <td id="tdValue1" runat="server">
      <asp:TextBox ID="txtReferenceNumber" runat="server" onchange="document.getElementById(this.id.replace(/txtReferenceNumber$/, 'ValidateButton')).click()" />
      <asp:Button ID="ValidateButton" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="Validate_Postback" />
      <input type="button" id="SearchButton" runat="server" value="..." />
      <asp:TextBox ID="hdnObjectId" runat="server" style="display:none" />
      <asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" style="display:none" />
    </td>
  </tr>
  <tr id="trDate" runat="server">
    <td id="tdLabel2" runat="server"></td>
    <td id="tdValue2" runat="server"><asp:Label ID="lblDate" runat="server" /></td>
  </tr>
</table>
