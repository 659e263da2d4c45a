<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchBLMaster" %>
<%-- SupplyTrackSearchBLMaster: the search box of a BL master by its number (SupplyTrackSearchControl), as its sibling
     SupplyTrackSearchBL: the typed number is validated by the button, the labels show what was found; hdnObjectId keeps its id. --%>
<table id="tblGeneral" runat="server">
    <tr><td><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
        <td><asp:TextBox ID="txtReferenceNumber" runat="server" />
            <asp:Button ID="ValidateButton" runat="server" Text="<%$ Resources:SupplyTrack, Ok %>" OnClick="Validate_Postback" CausesValidation="false" />
            <input type="button" id="SearchButton" runat="server" value="..." /></td></tr>
    <tr><td></td><td><asp:Label ID="lblTransportType" runat="server" /> <asp:Label ID="lblCarrier" runat="server" /> <asp:Label ID="lblRoute" runat="server" /></td></tr>
    <tr><td></td><td><asp:Label ID="lblError" runat="server" /></td></tr>
</table>
<asp:TextBox ID="hdnObjectId" runat="server" style="display: none" />
<asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" CausesValidation="false" style="display: none" />
