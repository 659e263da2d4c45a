<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation" %>
<%-- SupplyTrackSearchLocation: the search box of a location of an entity by its number (SupplyTrackSearchControl):
     the typed number is validated by the button (or the id the search pop-up posts back), the rows show what was
     found; hdnObjectId keeps its id. --%>
<table id="tblGeneral" runat="server">
    <tr>
        <td><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
        <td><asp:TextBox ID="txtReferenceNumber" runat="server" />
            <asp:Button ID="ValidateButton" runat="server" Text="<%$ Resources:SupplyTrack, Ok %>" OnClick="Validate_Postback" CausesValidation="false" />
            <input type="button" id="SearchButton" runat="server" value="..." /></td>
    </tr>
    <tr id="trDescription" runat="server">
        <td></td>
        <td><asp:Label ID="lblDescription" runat="server" /></td>
    </tr>
    <tr id="trEntity" runat="server">
        <td></td>
        <td><asp:Label ID="lblEntity" runat="server" /></td>
    </tr>
    <tr id="trAddress" runat="server">
        <td></td>
        <td><asp:Label ID="lblAddress" runat="server" /></td>
    </tr>
</table>
<asp:TextBox ID="hdnObjectId" runat="server" Text="-1" style="display: none" />
<asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" CausesValidation="false" style="display: none" />
