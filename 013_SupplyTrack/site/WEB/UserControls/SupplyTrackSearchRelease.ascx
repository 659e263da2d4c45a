<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchRelease" %>
<%-- SupplyTrackSearchRelease: the search box of a release by its number (SupplyTrackSearchControl): the typed number
     is validated by the button (or the id the search pop-up posts back), the rows show what was found; hdnObjectId
     keeps its id. --%>
<table id="tblGeneral" runat="server">
    <tr>
        <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
        <td id="tdValue1" runat="server"><asp:TextBox ID="txtReferenceNumber" runat="server" />
            <asp:Button ID="ValidateButton" runat="server" Text="<%$ Resources:SupplyTrack, Ok %>" OnClick="Validate_Postback" CausesValidation="false" />
            <input type="button" id="SearchButton" runat="server" value="..." /></td>
    </tr>
    <tr id="trIncoterm" runat="server">
        <td id="tdLabel2" runat="server"></td>
        <td id="tdValue2" runat="server"><asp:Label ID="lblIncoterm" runat="server" /></td>
    </tr>
    <tr id="tr1" runat="server">
        <td id="td1" runat="server"></td>
        <td id="td2" runat="server"><asp:Label ID="lblError" runat="server" /></td>
    </tr>
</table>
<asp:TextBox ID="hdnObjectId" runat="server" style="display: none" />
<asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" CausesValidation="false" style="display: none" />
