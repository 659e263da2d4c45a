<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchQuotation" %>
<%-- SupplyTrackSearchQuotation: search control of freight quotations (tabuladores) by reference number (TabuladorBLL.Select); Pop_SearchQuotation picks one --%>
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
  <tr id="trSupplier" runat="server">
    <td id="tdLabel2" runat="server"></td>
    <td id="tdValue2" runat="server"><asp:Label ID="lblSupplier" runat="server" /></td>
  </tr>
</table>
