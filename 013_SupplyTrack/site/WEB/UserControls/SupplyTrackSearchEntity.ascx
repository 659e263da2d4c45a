<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity" %>
<%-- SupplyTrackSearchEntity: the search box of an entity (company, supplier, customer...) by its number
     (SupplyTrackSearchControl): the typed number is validated by the button (or the id the search pop-up posts
     back), the rows show what was found; hdnObjectId keeps its id. --%>
<table id="tblGeneral" runat="server">
    <tr>
        <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
        <td id="tdValue1" runat="server"><asp:TextBox ID="txtReferenceNumber" runat="server" />
            <asp:Button ID="ValidateButton" runat="server" Text="<%$ Resources:SupplyTrack, Ok %>" OnClick="Validate_Postback" CausesValidation="false" />
            <input type="button" id="SearchButton" runat="server" value="..." /></td>
    </tr>
    <tr id="trCompanyNumber" runat="server">
        <td id="tdLabel2" runat="server"></td>
        <td id="tdValue2" runat="server"><asp:Label ID="lblNumber" runat="server" /></td>
    </tr>
    <tr id="trCompanyName" runat="server">
        <td id="tdLabel3" runat="server"></td>
        <td id="tdValue3" runat="server"><asp:Label ID="lblCompanyName" runat="server" /></td>
    </tr>
    <tr id="trTaxIDNumber" runat="server">
        <td id="tdLabel4" runat="server"></td>
        <td id="tdValue4" runat="server"><asp:Label ID="lblTaxIdNumber" runat="server" /></td>
    </tr>
    <tr id="trAddress" runat="server">
        <td id="tdLabel5" runat="server"></td>
        <td id="tdValue5" runat="server"><asp:Label ID="lblAddress" runat="server" /></td>
    </tr>
    <tr id="trCityZipCode" runat="server">
        <td id="tdLabel6" runat="server"></td>
        <td id="tdValue6" runat="server"><asp:Label ID="lblCityZipCode" runat="server" /></td>
    </tr>
    <tr id="trState" runat="server">
        <td id="tdLabel7" runat="server"></td>
        <td id="tdValue7" runat="server"><asp:Label ID="lblState" runat="server" /></td>
    </tr>
    <tr id="trCountry" runat="server">
        <td id="tdLabel8" runat="server"></td>
        <td id="tdValue8" runat="server"><asp:Label ID="lblCountry" runat="server" /></td>
    </tr>
</table>
<asp:TextBox ID="hdnObjectId" runat="server" style="display: none" />
<asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" CausesValidation="false" style="display: none" />
