<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchQuote" %>
<%-- SupplyTrackSearchQuote: search control of service quotes by quote number (ServiceQuoteBLL.SelectQuoteByQuoteNumber / SelectQuoteById); Pop_SearchQuote picks one --%>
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
  <tr id="trTransportSupplier1" runat="server">
    <td id="tdLabel3" runat="server"></td>
    <td id="tdValue3" runat="server"><asp:Label ID="lblQuoteNumber" runat="server" /></td>
  </tr>
</table>
