<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchCargoRelease" %>
<%-- SupplyTrackSearchCargoRelease: the search box of a cargo release by its number (SupplyTrackSearchControl): the
     typed number is validated by the button (or the id the search pop-up posts back), the rows show what was found;
     hdnObjectId keeps its id. --%>
<table id="tblGeneral" runat="server">
    <tr>
        <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
        <td id="tdValue1" runat="server"><asp:TextBox ID="txtReferenceNumber" runat="server" />
            <asp:Button ID="ValidateButton" runat="server" Text="<%$ Resources:SupplyTrack, Ok %>" OnClick="Validate_Postback" CausesValidation="false" />
            <input type="button" id="SearchButton" runat="server" value="..." /></td>
    </tr>
    <tr id="trLocation" runat="server">
        <td id="tdLabel2" runat="server"></td>
        <td id="tdValue2" runat="server"><asp:Label ID="lblLocation" runat="server" /></td>
    </tr>
    <tr id="trDate" runat="server">
        <td id="tdLabel3" runat="server"></td>
        <td id="tdValue3" runat="server"><asp:Label ID="lblDate" runat="server" /></td>
    </tr>
</table>
<asp:TextBox ID="hdnObjectId" runat="server" style="display: none" />
<asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" CausesValidation="false" style="display: none" />
