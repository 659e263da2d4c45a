<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackSearchOrderItem" %>
<%-- SupplyTrackSearchOrderItem: the search box of an order line by its item number (SupplyTrackSearchControl): the
     typed number is validated by the button (or the id the search pop-up posts back), the rows show what was found;
     hdnObjectId keeps its id. --%>
<table id="tblGeneral" runat="server">
    <tr>
        <td id="tdLabel1" runat="server"><asp:Label ID="ReferenceNumberLabel" runat="server" /></td>
        <td id="tdValue1" runat="server"><asp:TextBox ID="txtReferenceNumber" runat="server" />
            <asp:Button ID="ValidateButton" runat="server" Text="<%$ Resources:SupplyTrack, Ok %>" OnClick="Validate_Postback" CausesValidation="false" />
            <input type="button" id="SearchButton" runat="server" value="..." /></td>
    </tr>
    <tr id="trPartModel" runat="server">
        <td id="tdLabel2" runat="server"><asp:Label ID="lblPartModelText" runat="server" /></td>
        <td id="tdValue2" runat="server"><asp:Label ID="lblPart" runat="server" /></td>
    </tr>
    <tr id="trPartModelSupplier" runat="server">
        <td id="tdLabel5" runat="server"><asp:Label ID="lblPartModelSupplierNumber" runat="server" /></td>
        <td id="tdValue5" runat="server"><asp:Label ID="lblPartSupplierNumber" runat="server" /></td>
    </tr>
    <tr id="trQuantity" runat="server">
        <td id="tdLabel3" runat="server"></td>
        <td id="tdValue3" runat="server"><asp:Label ID="lblQuantity" runat="server" /></td>
    </tr>
    <tr id="trUnitaryPrice" runat="server">
        <td id="tdLabel4" runat="server"></td>
        <td id="tdValue4" runat="server"><asp:Label ID="lblUnitPrice" runat="server" /></td>
    </tr>
</table>
<asp:TextBox ID="hdnObjectId" runat="server" Text="-1" style="display: none" />
<asp:Button ID="ClearButton" runat="server" OnClick="Clear_Postback" CausesValidation="false" style="display: none" />
